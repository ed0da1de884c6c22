/*
 * Spins the object about its vertical axis while a left or right control is held: pointer down and
 * up handlers set flags that Update reads every frame.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour
{
    public float rotationSpeed = 100f; // Скорость вращения

    private bool rotateLeft;
    private bool rotateRight;

    void Update()
    {
        if (rotateLeft)
        {
            transform.Rotate(Vector3.up, rotationSpeed * Time.deltaTime);
        }
        // Both flags can be true at once, and the two opposite turns then cancel out.
        if (rotateRight)
        {
            transform.Rotate(Vector3.up, -rotationSpeed * Time.deltaTime);
        }
    }

    public void OnPointerDownRotateLeft()
    {
        rotateLeft = true;
    }

    public void OnPointerUpRotateLeft()
    {
        rotateLeft = false;
    }

    public void OnPointerDownRotateRight()
    {
        rotateRight = true;
    }

    public void OnPointerUpRotateRight()
    {
        rotateRight = false;
    }
}
