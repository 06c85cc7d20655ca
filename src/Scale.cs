/*
 * Two buttons zoom this map in steps of two: each press doubles or halves its scale and its
 * image's local position, so the map grows or shrinks about its parent's origin.
 */
using UnityEngine;
using UnityEngine.UI;
public class Scale : MonoBehaviour
{
    public Button Zoom;
    public Button Rezoom;
    void Start()
    {
        Zoom.onClick.AddListener(ZoomMap);
        Rezoom.onClick.AddListener(RezoomMap);
    }

    void Update()
    {

    }
    void ZoomMap() {
        Vector3 Posit = GetComponent<Image>().rectTransform.localPosition;
        // Only x is checked, so from 1 a press gives 2 and then stops.
        if (transform.localScale.x < 2.0f)
        {
            transform.localScale = new Vector3(transform.localScale.x * 2.0f, transform.localScale.y * 2.0f, transform.localScale.z * 2.0f);
            GetComponent<Image>().rectTransform.localPosition = Posit * 2;
        }
    }
    void RezoomMap()
    {
        Vector3 Posit = GetComponent<Image>().rectTransform.localPosition;
        // From 1, presses give 0.5, then 0.25, then stop.
        if (transform.localScale.x > 0.25)
        {
            transform.localScale = new Vector3(transform.localScale.x / 2.0f, transform.localScale.y / 2.0f, transform.localScale.z / 2.0f);
            GetComponent<Image>().rectTransform.localPosition = Posit / 2;
        }
    }
}
