// Stand-in for the character-controller package's abstract input base class: only the fields that
// SimpleCharacterInput writes. Nothing here reads them.
using UnityEngine;

public abstract class RaycastCharacterInput : MonoBehaviour
{
    public float x, y;
    public bool jumpButtonHeld, jumpButtonDown, dropFromPlatform, swimButtonDown;
}
