using UnityEngine;

/// <summary>
/// Art for every career team, by tour group and team index (the ids TeamSelection uses):
/// "div" (30 clubs), "state" (a country's state sides, index within the country), "country",
/// "ipl" and "bbl" (8 each). Tour ids such as "div2" or "state_odi" are folded into their group.
/// The arrays are inspector fields; a team with no art gets a blank placeholder.
/// getFlag type 0 is the small round flag, 1 and 2 the large one (2 is asked for the opponent's
/// side and uses the same art).
/// </summary>
public class flagandjersyDetail : MonoBehaviour
{
    public Sprite[] div_flags, state_flags, country_flags, ipl_flags, bbl_flags;
    public Sprite[] div_flags_big, state_flags_big, country_flags_big, ipl_flags_big, bbl_flags_big;
    public Texture[] div_jersy, state_jersy, country_jersy, ipl_jersy, bbl_jersy;
    public Texture[] div_props, state_props, country_props, ipl_props, bbl_props;
    public Texture[] country_stadiumFlags, country_stadiumBanners;

    public Sprite[] div_rect_new = new Sprite[30], state_rect_new = new Sprite[27], country_rect_new = new Sprite[16];
    public Sprite[] ipl_rect_new = new Sprite[8], bbl_rect_new = new Sprite[8];
    public Color[] div_colors = new Color[30], state_colors = new Color[27], country_colors = new Color[16];
    public Color[] ipl_colors = new Color[8], bbl_colors = new Color[8];
    public Sprite[] country_strip = new Sprite[16], ipl_strip = new Sprite[8], bpl_strip = new Sprite[8];
    public Sprite div_strip, state_strip, state_stripU19;

    Sprite blankSprite;
    Texture2D blankTexture;

    /// <summary>
    /// Empty slots of the arrays the tours index directly are filled with the blank placeholder
    /// (white for colours), so a scene without art still sets up every match.
    /// </summary>
    void Awake()
    {
        Sprite[][] sprites = { div_rect_new, state_rect_new, country_rect_new, ipl_rect_new, bbl_rect_new, country_strip, ipl_strip, bpl_strip };
        foreach (Sprite[] arr in sprites)
        {
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i] == null)
                    arr[i] = getBlankSprite();
            }
        }
        Color[][] colors = { div_colors, state_colors, country_colors, ipl_colors, bbl_colors };
        foreach (Color[] arr in colors)
        {
            for (int i = 0; i < arr.Length; i++)
            {
                if (arr[i].a == 0f)
                    arr[i] = Color.white;
            }
        }
        if (div_strip == null) div_strip = getBlankSprite();
        if (state_strip == null) state_strip = getBlankSprite();
        if (state_stripU19 == null) state_stripU19 = getBlankSprite();
    }

    public Sprite getFlag(string tour, int id, int type)
    {
        switch (getGroup(tour))
        {
            case "div": return pick(type == 0 ? div_flags : div_flags_big, id);
            case "state": return pick(type == 0 ? state_flags : state_flags_big, id);
            case "ipl": return pick(type == 0 ? ipl_flags : ipl_flags_big, id);
            case "bbl": return pick(type == 0 ? bbl_flags : bbl_flags_big, id);
        }
        return pick(type == 0 ? country_flags : country_flags_big, id);
    }

    public Texture getTexture(string tour, int id)
    {
        switch (getGroup(tour))
        {
            case "div": return pick(div_jersy, id);
            case "state": return pick(state_jersy, id);
            case "ipl": return pick(ipl_jersy, id);
            case "bbl": return pick(bbl_jersy, id);
        }
        return pick(country_jersy, id);
    }

    public Texture getTexture_props(string tour, int id)
    {
        switch (getGroup(tour))
        {
            case "div": return pick(div_props, id);
            case "state": return pick(state_props, id);
            case "ipl": return pick(ipl_props, id);
            case "bbl": return pick(bbl_props, id);
        }
        return pick(country_props, id);
    }

    /// <summary>
    /// Crowd flags exist for countries only; type 0 is the hand flag, 1 the banner.
    /// </summary>
    public Texture getFlagForstadium(string tour, int id, int type)
    {
        if (getGroup(tour) != "country")
            return null;
        return pick(type == 0 ? country_stadiumFlags : country_stadiumBanners, id);
    }

    string getGroup(string tour)
    {
        if (tour.StartsWith("div") && !tour.Contains("u19"))
            return "div";
        if (tour.StartsWith("state") || (tour.StartsWith("div") && !tour.EndsWith("_wc")))
            return "state";
        if (tour.StartsWith("ipl"))
            return "ipl";
        if (tour.StartsWith("bbl"))
            return "bbl";
        return "country";
    }

    Sprite pick(Sprite[] arr, int id)
    {
        if (arr != null && id >= 0 && id < arr.Length && arr[id] != null)
            return arr[id];
        return getBlankSprite();
    }

    Texture pick(Texture[] arr, int id)
    {
        if (arr != null && id >= 0 && id < arr.Length && arr[id] != null)
            return arr[id];
        if (blankTexture == null)
            blankTexture = new Texture2D(4, 4);
        return blankTexture;
    }

    Sprite getBlankSprite()
    {
        if (blankSprite == null)
        {
            if (blankTexture == null)
                blankTexture = new Texture2D(4, 4);
            blankSprite = Sprite.Create(blankTexture, new Rect(0, 0, 4, 4), Vector2.zero);
        }
        return blankSprite;
    }
}
