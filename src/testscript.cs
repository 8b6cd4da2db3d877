using UnityEngine;
using UnityEngine.UI;

public class testscript : MonoBehaviour
{
    public Button button;
    public Sprite sprite;

    // Start is called before the first frame update
    void Start()
    {
        // Requires an Image on the button.
        button.GetComponent<Image>().sprite = sprite;
    }
}
