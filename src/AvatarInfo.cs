using UnityEngine;
using TMPro;

/// <summary>
/// A player's look: kit textures, skin, the gear he wears for his role, and the name and number
/// printed on his back.
/// </summary>
public class AvatarInfo : MonoBehaviour
{
    public Renderer[] jersyParts;
    public Renderer[] propsParts;
    public GameObject head, arm;
    public Texture[] skins_body, skins_face;
    public int skinId;
    public GameObject cap, helmet, glass, batPads, batGloves, keeperPads, keeperGloves;
    public TMP_Text nameTxt, jersyTxt;

    public void changeJersy(Texture val)
    {
        setTexture(jersyParts, val);
    }

    public void changePropsTexture(Texture val)
    {
        setTexture(propsParts, val);
    }

    void setTexture(Renderer[] parts, Texture val)
    {
        for (int i = 0; i < parts.Length; i++)
        {
            parts[i].material.mainTexture = val;
        }
    }

    /// <summary>
    /// Picks another skin for a batter coming in. skinId indexes both skin arrays, as
    /// bowlerInfoShow reads it: the face goes on the head's first material and the body on the
    /// head's second and on the arm.
    /// </summary>
    public void changeSkin()
    {
        int count = Mathf.Min(skins_body.Length, skins_face.Length);
        if (count == 0)
            return;
        skinId = Random.Range(0, count);
        if (arm && arm.GetComponent<Renderer>())
        {
            arm.GetComponent<Renderer>().material.mainTexture = skins_body[skinId];
        }
        if (head && head.GetComponent<Renderer>())
        {
            Material[] mats = head.GetComponent<Renderer>().materials;
            if (mats.Length > 0)
                mats[0].mainTexture = skins_face[skinId];
            if (mats.Length > 1)
                mats[1].mainTexture = skins_body[skinId];
        }
    }

    public void printNames(string name, string jersyNo)
    {
        if (nameTxt)
            nameTxt.text = name;
        if (jersyTxt)
            jersyTxt.text = jersyNo;
    }

    /// <summary>
    /// val false mirrors the back print, for a player whose model is mirrored (localScale.x -1),
    /// so that it still reads the right way round.
    /// </summary>
    public void scaleText(bool val)
    {
        foreach (TMP_Text txt in new TMP_Text[] { nameTxt, jersyTxt })
        {
            if (txt)
            {
                Vector3 scale = txt.transform.localScale;
                txt.transform.localScale = new Vector3(Mathf.Abs(scale.x) * (val ? 1f : -1f), scale.y, scale.z);
            }
        }
    }

    /// <summary>
    /// Batting gear: pads and gloves, and a cap instead of the helmet when isCap.
    /// </summary>
    public void setMeAsBatsman(bool isCap)
    {
        setGear(isCap, !isCap, false, true, false);
    }

    public void setMeAsFielder(bool isCap, bool isGlass)
    {
        setGear(isCap, false, isGlass, false, false);
    }

    /// <summary>
    /// Standing up to spin the keeper wears a helmet, standing back to pace a cap.
    /// </summary>
    public void setMeAsKeeper(bool isKeeper, bool isHelmet, bool isCap)
    {
        setGear(isCap, isHelmet, false, false, isKeeper);
    }

    void setGear(bool isCap, bool isHelmet, bool isGlass, bool isBatGear, bool isKeeperGear)
    {
        active(cap, isCap);
        active(helmet, isHelmet);
        active(glass, isGlass);
        active(batPads, isBatGear);
        active(batGloves, isBatGear);
        active(keeperPads, isKeeperGear);
        active(keeperGloves, isKeeperGear);
    }

    void active(GameObject obj, bool val)
    {
        if (obj)
            obj.SetActive(val);
    }
}
