/*
 * Tutorial click catcher. TalkManager hands it a Button or Toggle; it moves onto that control and
 * waits for one click. On the click it unhooks itself, reactivates the TalkManager, advances the
 * dialogue and hides. Only one target is held at a time, from SetPos until the click.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlindClicker : MonoBehaviour {

    private RectTransform m_rect;
    private RectTransform m_Targetrect;
    public TalkManager Talkmanage;

    public void SetPos(RectTransform pos)
    {
        if(m_rect == null)
        {
            m_rect = GetComponent<RectTransform>();
        }
        // While a target is still waiting for its click, later calls are ignored; the click
        // handlers clear it.
        if(m_Targetrect != null)
        {
            return;
        }

        m_Targetrect = pos;
        Button btn = m_Targetrect.GetComponent<Button>();
        if(btn != null)
        {
            btn.onClick.AddListener(OnClick);
        }
        else
        {
            m_Targetrect.GetComponent<Toggle>().onValueChanged.AddListener(OnClick);
        }
        m_rect.position = m_Targetrect.position;
        gameObject.SetActive(true);
    }

    /// <summary>
    /// Toggle variant: fires on any value change and ignores the value.
    /// </summary>
    private void OnClick(bool enable)
    {
        // The listener is found through the target, so it is removed before the target is cleared;
        // clearing it lets the next SetPos through.
        m_Targetrect.GetComponent<Toggle>().onValueChanged.RemoveListener(OnClick);
        m_Targetrect = null;
        Talkmanage.gameObject.SetActive(true);
        Talkmanage.OnNext();
        gameObject.SetActive(false);
    }
    private void OnClick()
    {
        m_Targetrect.GetComponent<Button>().onClick.RemoveListener(OnClick);
        m_Targetrect = null;
        Talkmanage.gameObject.SetActive(true);
        Talkmanage.OnNext();
        gameObject.SetActive(false);
    }
}
