/*
 * Applies a chosen sorting layer name and order to every Renderer on the object, both when it
 * loads and whenever the values are edited in the Inspector; ExecuteInEditMode makes this run in
 * the editor as well. Both properties store the new value and push it to all renderers, so setting
 * them at runtime also changes draw order.
 */
using UnityEngine;

[RequireComponent(typeof(Renderer))]
[ExecuteInEditMode]
public class SortingLayer : MonoBehaviour {

   
    
    [SortingLayerAttribute]
    [SerializeField]
    private string layerName = "Default";

    [SerializeField]
    private int orderInLayer;

    private Renderer _renderer;

    void Awake() {
        LayerName = layerName;
        OrderInLayer = orderInLayer;
    }

    void OnValidate() {
        LayerName = layerName;
        OrderInLayer = orderInLayer;
    }

    public string LayerName {
        get { return layerName; }
        set {
            layerName = value;
            foreach (var item in GetComponents<Renderer>()) {
                item.sortingLayerName = layerName;
            }
        }
    }

    public int OrderInLayer {
        get { return orderInLayer; }
        set {
            orderInLayer = value;
            foreach (var item in GetComponents<Renderer>()) {
                item.sortingOrder = orderInLayer;
            }
        }
    }

}

class SortingLayerAttribute : PropertyAttribute {
}
