/*
 * When enabled, fills the attached Image with the sprite for ImageIndex, but only if it has no
 * sprite yet.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class PlayImageLoad : MonoBehaviour
{
    Image ImageSprite;
    public int ImageIndex = 0;

    public void OnEnable()
    {
        if (ImageSprite == null) ImageSprite = GetComponent<Image>();
        // A sprite set in the editor or by an earlier enable is kept, so changing ImageIndex later
        // has no effect.
        if (ImageSprite.sprite == null)
        {
            ImageSprite.sprite = ImgManager.current.GetLoadImage(ImageIndex);
        }
    }
}
