using UnityEngine;
using TMPro;

public class InfoManager : MonoBehaviour
{
    public GameObject infoScrollView; // Прокручивающаяся область информации
    public TextMeshProUGUI infoText; // Текстовое поле для отображения информации

    private bool isInfoVisible; // Состояние видимости информации
    public string[] modelInfo; // Массив строк с информацией для каждой модели

    void Start()
    {
        // Starts hidden because isInfoVisible defaults to false.
        infoScrollView.SetActive(isInfoVisible); // Устанавливаем начальную видимость
    }

    public void ToggleInfo()
    {
        isInfoVisible = !isInfoVisible; // Переключаем видимость
        infoScrollView.SetActive(isInfoVisible); // Обновляем состояние
    }

    /// <summary>
    /// Out-of-range indexes leave the previous text unchanged, so models without a matching
    /// description keep showing the last one.
    /// </summary>
    public void UpdateInfo(int modelIndex)
    {
        if (modelIndex >= 0 && modelIndex < modelInfo.Length)
        {
            infoText.text = modelInfo[modelIndex]; // Обновляем текст на основе выбранной модели
        }
    }
}
