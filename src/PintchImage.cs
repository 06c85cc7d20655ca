using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pinch zoom: with exactly two touches, scale follows the ratio of finger spacing now to last
/// frame.
/// </summary>
public class PintchImage : MonoBehaviour
{
    public float scaleSpeed = 1f;
    public float maxScale = 3f;
    public float minScale = 0.25f;
    private void Update()
    {
        if (Input.touchCount == 2)
        {
            Touch touchZero = Input.GetTouch(0); //первый палец
            Touch touchOne = Input.GetTouch(1); // второй палец

            Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;//позиция первого пальца
            Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition; // позиция второго пальца

            float prevMagnitude = (touchZeroPrevPos - touchOnePrevPos).magnitude; //магнитуда или растояние между векторами текущей позиции предыдущей позиции пальцев
            float currentMagnitude = (touchZero.position - touchOne.position).magnitude;//магнитуда или растояние между векторами текущей позиции двух пальцев

            // Example: scale 1, spacing 100 then 120, scaleSpeed 1 gives 1.2. scaleSpeed
            // multiplies in each frame.
            Vector3 scale = transform.localScale * scaleSpeed * currentMagnitude / prevMagnitude;//размер скала, растояние между пальцами нынешними к прошлым

            // Only x is tested, so the clamp assumes uniform scale.
            if (scale.x > maxScale) { 
                transform.localScale = new Vector3(maxScale, maxScale, maxScale);
            }
            else if (scale.x < minScale) {

                transform.localScale = new Vector3(minScale, minScale, minScale);
            }
            else {

            transform.localScale = scale;
            }
        }
    }
}
