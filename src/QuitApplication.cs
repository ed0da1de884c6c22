/*
 * Exposes one public method that ends the running application through Application.Quit.
 */
using UnityEngine;

public class QuitApplication : MonoBehaviour
{
    public void Quit()
    {
        Application.Quit();
    }
}
