/*
 * Sliced sprite that always reports its type as tiled.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UITiledSprite : UISlicedSprite {
    public override Type type {
        get {
            return Type.Tiled;
        }
    }
}
