/*
 * Defines a component whose empty Start method leaves the scene unchanged.
 */
using UnityEngine;

public class TestGame : MonoBehaviour
{

    void Start()
    {

    }
}
