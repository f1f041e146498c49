/*
 * Holds the one ImgManager in the static current and returns sprites by integer index, loading
 * character and item images from Resources and card-type sprites from an array.
 */
using UnityEngine;

public class ImgManager : MonoBehaviour {
    public Sprite NullSprite;

    public static ImgManager current;

    public Sprite[] SpriteArray;

    void Awake()
    {
        // The first instance to wake stays current; later ones only log an error.
        if(current == null)
        {
            current = this;
        }
        else
        {
            Debug.LogError("Not Single ImgManager");

        }
    }

    public Sprite GetLoadImage(int imageindex)
    {
        // Negative indices return the fallback sprite without touching Resources.
        if (imageindex < 0)
        {
            return NullSprite;
        }
        // Index 5 loads "character/5".
        return Resources.Load<Sprite>("character/"+imageindex);
    }
    public Sprite GetItemImage(int imageindex)
    {
        if (imageindex < 0)
        {
            return NullSprite;
        }
        return Resources.Load<Sprite>("Item/" + imageindex);
    }

    public Sprite GetCardTypeSprite(int index)
    {
        // Indices past the end yield null instead of throwing.
        if (SpriteArray.Length <= index)
            return null;
        return SpriteArray[index];
    }
}
