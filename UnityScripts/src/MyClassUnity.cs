/*
 * A Unity component that exposes a speed value through a property and a method.
 */
using UnityEngine;

public partial class MyClassUnity : MonoBehaviour
{
    public int Speed { get => speed; set => speed = value; }

    public int MpvePlayer()
    {
        return Speed;
    }
}
