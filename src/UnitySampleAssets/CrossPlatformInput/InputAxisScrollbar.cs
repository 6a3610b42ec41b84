using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

namespace UnitySampleAssets.CrossPlatformInput
{
    public class InputAxisScrollbar : Scrollbar
    {
        public string axis; // The name of the axis that is affected by the scrollbar's value.


        protected override void OnEnable()
        {
            base.OnEnable();
            // The axis changes only when the scrollbar value changes, so it keeps its last value
            // until the bar moves.
            onValueChanged.AddListener ( HandleInput );
        }


        private void HandleInput( float arg0 )
        {
            CrossPlatformInputManager.SetAxis(axis, value*2 - 1); // Set the axis value to be double the scrollbar value - 1, so it's -1 -> 1
        }
    }
}
