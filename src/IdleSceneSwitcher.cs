using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Reloads the opening scene once no key, mouse movement or touch has been seen for idleTime
/// seconds; any input restarts the countdown.
/// </summary>
public class IdleSceneSwitcher : MonoBehaviour
{
    public float idleTime = 30f; // Время простоя в секундах

    private float timer;

    void Start()
    {
        timer = idleTime;
    }

    void Update()
    {
        // Проверка на активность
        if (Input.anyKeyDown || Input.GetAxis("Mouse X") != 0 || Input.GetAxis("Mouse Y") != 0 || Input.touchCount > 0)
        {
            timer = idleTime; // Сброс таймера при активности
        }

        // Keeps counting after reaching zero, so LoadScene is requested on every frame until the
        // scene changes.
        timer -= Time.deltaTime;

        if (timer <= 0f)
        {
            // Переключение на сцену, которая запустится при появлении человека
            SceneManager.LoadScene("FirstScene");
        }
    }
}
