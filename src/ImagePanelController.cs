using UnityEngine;

public class ImagePanelController : MonoBehaviour
{
    public GameObject panel; // Панель для отображения изображений
    public GameObject[] images; // Массив изображений

    private int currentIndex; // Индекс текущего отображаемого изображения
    public float toggleCooldown = 0.5f; // Задержка между нажатиями в секундах
    private float lastToggleTime;

    /// <summary>
    /// Images are set up even while the panel starts hidden, so the first image is ready when it
    /// opens.
    /// </summary>
    void Start()
    {
        panel.SetActive(false); // Скрыть панель при запуске
        ShowCurrentImage(); // Показать первое изображение
    }

    void ShowCurrentImage()
    {
        for (int i = 0; i < images.Length; i++)
        {
            if (images[i] != null)
                images[i].SetActive(i == currentIndex); // Показать только текущее изображение
        }
    }

    public void NextImage()
    {
        // Wraps past the last image back to index 0; an empty images array makes the modulo divide
        // by zero.
        currentIndex = (currentIndex + 1) % images.Length; // Переход к следующему изображению
        ShowCurrentImage();
    }

    public void PreviousImage()
    {
        // Adding images.Length first keeps the result non-negative, e.g. index 0 of 4 images gives
        // (0 - 1 + 4) % 4 = 3.
        currentIndex = (currentIndex - 1 + images.Length) % images.Length; // Переход к предыдущему изображению
        ShowCurrentImage();
    }

    public void TogglePanel()
    {
        // Ignores repeat toggles within toggleCooldown seconds, so one press that fires twice does
        // not open and immediately close the panel.
        if (Time.time - lastToggleTime < toggleCooldown) return;

        lastToggleTime = Time.time;
        bool isActive = !panel.activeSelf;
        panel.SetActive(isActive);
        Debug.Log("Panel active state: " + isActive);
    }
}
