// Replaces the missing input package: the touch control that releases a virtual button by name.
using UnityEngine;

namespace UnitySampleAssets.CrossPlatformInput
{
    public class ButtonHandler : MonoBehaviour
    {
        public void SetUpState(string name) => CrossPlatformInputManager.SetButtonUp(name);
    }
}
