using UnityEngine;

/// <summary>
/// Keeps exactly one model active at a time and pushes its index to infoManager so the description
/// follows the model.
/// </summary>
public class ModelSwitcher : MonoBehaviour
{
    public GameObject[] models; // Массив моделей, которые будут переключаться
    public InfoManager infoManager; // Ссылка на InfoManager

    private int currentIndex; // Индекс текущей активной модели

    void Start()
    {
        if (models.Length > 0)
        {
            currentIndex = 0; // Начинаем с первой модели
            ShowCurrentModel(); // Отображаем только первую модель
            infoManager.UpdateInfo(currentIndex); // Обновляем информацию
        }
        else
        {
            Debug.LogError("Массив models пуст. Пожалуйста, добавьте модели в массив.");
        }
    }

    void ShowCurrentModel()
    {
        // Null entries are skipped with an error but still keep their index, so model and
        // description indexes stay aligned.
        for (int i = 0; i < models.Length; i++)
        {
            if (models[i] != null)
                models[i].SetActive(i == currentIndex); // Показываем только текущую модель
            else
                Debug.LogError("Один из элементов массива models не задан. Проверьте, что все модели добавлены.");
        }
    }

    public void SwitchToNextModel()
    {
        if (models.Length > 0)
        {
            // Wraps from the last model back to the first; the length check above guards the
            // modulo against zero.
            currentIndex = (currentIndex + 1) % models.Length;
            ShowCurrentModel(); // Переключение на следующую модель
            infoManager.UpdateInfo(currentIndex); // Обновляем информацию
        }
    }
}
