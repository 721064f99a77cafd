using UnityEngine;

/// <summary>
/// Crowd flags in the stadium. The tour sets MatchDetail.stadiummyflag and stadiumoppflag
/// (country tours only); a flag left null keeps the renderer's current texture.
/// </summary>
public class stadiumflagShower : MonoBehaviour
{
    public Renderer[] myteamFlags;
    public Renderer[] oppteamFlags;

    public void changeFlagforStadium(MatchDetail detail)
    {
        setFlags(myteamFlags, detail.stadiummyflag);
        setFlags(oppteamFlags, detail.stadiumoppflag);
    }

    void setFlags(Renderer[] flags, Texture flag)
    {
        if (flag == null)
            return;
        for (int i = 0; i < flags.Length; i++)
        {
            flags[i].material.mainTexture = flag;
        }
    }
}
