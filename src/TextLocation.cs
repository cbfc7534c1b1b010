/*
 * Sets the Text to RuEn[0] when StaticData.RUL is true, otherwise RuEn[1], requiring exactly two
 * entries, then removes this component after its first enable.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextLocation : MonoBehaviour
{
  [SerializeField]
  private Text m_Text;
  [SerializeField]
  private string[] RuEn;

  private void OnEnable()
  {
    if (this.RuEn == null || this.RuEn.Length != 2)
    {
      Debug.LogError("TextLocation error: RuEn is null");
    }
    else
    {
      if (this.m_Text == null)
        this.m_Text = this.GetComponent<Text>();
      if (this.m_Text != null)
        this.m_Text.text = StaticData.RUL ? this.RuEn[0] : this.RuEn[1];
    }
    Object.Destroy(this);
  }
}
