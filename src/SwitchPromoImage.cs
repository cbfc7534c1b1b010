/*
 * Picks a loading-screen image index and shows the matching sprite in LoadBackImage. On Android, a
 * PlayerPrefs counter seeded with m_FixedImageShowCount makes the fixed image appear on that many
 * picks before random picks from IndexLoadingImages take over. The index is mapped to an atlas
 * folder through IndexByAtlasName. The sprite name joins the aspect-ratio tag and the index,
 * falling back from the 4:3 name to the 16:9 one when no sprite matches.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwitchPromoImage : MonoBehaviour
{
    [SerializeField]
    private int m_FixedImageID = 0;
    [SerializeField]
    private int m_FixedImageShowCount = 4;

    public bool SwitchOnAwake;

    public Image LoadBackImage;

    public int[] IndexLoadingImages;

    private int img = -1;
    private PlatformAR pl = PlatformAR.AR0;
    private string m_LoadImagesKey = "LoadingImages";

    [SerializeField]
    private Node[] IndexByAtlasName;

    public int GetIndex()
    {
        return img;
    }

    private void OnValidate()
    {
        if (!Application.isPlaying)
            Init();
    }

    private void OnDestroy()
    {
        if (!Application.isPlaying)
            LoadBackImage.sprite = null;
    }

    private void Init()
    {
        // Runs only while pl is still AR0, so the ratio is resolved once per instance. A ratio
        // above 1.55 counts as 16:9, e.g. 1920x1080 gives 1.78, while 1024x768 gives 1.33 and
        // counts as 4:3.
        if (pl == PlatformAR.AR0)
        {
            if (Screen.width / (float)Screen.height > 1.55f)
                pl = PlatformAR.AR16_9;
            else
                pl = PlatformAR.AR4_3;
        }
    }

    private void Awake()
    {
        Init();
        if (SwitchOnAwake)
            SetRandomImage();
    }

    [ContextMenu("SetRandomImage")]
    public void SetRandomImage()
    {
        if (IndexLoadingImages == null || IndexLoadingImages.Length == 0)
        {
            if (LoadBackImage)
                LoadBackImage.color = Color.black;
            return;
        }

        RuntimePlatform platform = Application.platform;
        bool bConsole = false;

        img = GetImageIndex(!bConsole && platform == RuntimePlatform.Android);

        string strAtlas = IndexToNameAtlas(img);
        // An index listed under no atlas leaves the current sprite unchanged.
        if (string.IsNullOrEmpty(strAtlas)) return;

        // Enum concatenation yields its name, so index 3 on a wide screen looks for "AR16_9_3".
        Sprite newSprite = LoadSpriteFromAtlasByName(strAtlas, pl + "_" + img);



        if (newSprite == null &&
            pl == PlatformAR.AR4_3)
        {
            // The switch to 16:9 persists, so later calls on this instance use 16:9 names
            // directly.
            pl = PlatformAR.AR16_9;
            newSprite = LoadSpriteFromAtlasByName(strAtlas, pl + "_" + img);
        }

        if (newSprite != null && LoadBackImage)
            LoadBackImage.sprite = newSprite;
    }

    private int GetImageIndex(bool fixedImage = false)
    {

        if (fixedImage)
        {
            if (!PlayerPrefs.HasKey(m_LoadImagesKey))
            {
                PlayerPrefs.SetInt(m_LoadImagesKey, m_FixedImageShowCount);
                PlayerPrefs.Save();
            }

            int iLoad = PlayerPrefs.GetInt(m_LoadImagesKey);
            // Each fixed pick decrements and saves the counter; with a count of 4, the next four
            // picks return m_FixedImageID.
            if (iLoad > 0)
            {
                iLoad--;
                PlayerPrefs.SetInt(m_LoadImagesKey, iLoad);
                PlayerPrefs.Save();
                return m_FixedImageID;
            }
        }

        // The upper bound of the integer Random.Range is exclusive, so every entry can be chosen.
        return IndexLoadingImages[Random.Range(0, IndexLoadingImages.Length)];
    }

    private Sprite LoadSpriteFromAtlasByName(string atlas, string nameSprite)
    {
        // The PlayerPrefs key string also serves as the Resources folder holding the atlases.
        Sprite[] sprites = Resources.LoadAll<Sprite>(m_LoadImagesKey + "/" + atlas);
        if (sprites != null)
            for (int i = 0; i < sprites.Length; i++)
                if (sprites[i].name == nameSprite)
                    return sprites[i];
        return null;
    }

    private string IndexToNameAtlas(int index)
    {
        for (int i = 0; i < IndexByAtlasName.Length; i++)
        {
            int[] indices = IndexByAtlasName[i].IndexsImg;
            for (int j = 0; j < indices.Length; j++)
                if (indices[j] == index)
                    return IndexByAtlasName[i].AtlasName;
        }
        return null;
    }

    [System.Serializable]
    private class Node
    {
        public int[] IndexsImg;
        public string AtlasName;
    }
}
