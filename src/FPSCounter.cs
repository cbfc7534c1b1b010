/*
 * Writes TimeManager.FPS into the attached Text every frame, unless destroyOnStart is set.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class FPSCounter : MonoBehaviour
{
    private Text m_GuiText;
    public bool destroyOnStart = true;

    private void Start()
    {
        m_GuiText = this.GetComponent<Text>();
        if (destroyOnStart)
        {
            // Removes the whole GameObject, so the counter and its Text disappear.
            Destroy(this.gameObject);
            return;
        }
    }

    private void Update()
    {
        m_GuiText.text = string.Format("{0} FPS", TimeManager.FPS);
    }
}
