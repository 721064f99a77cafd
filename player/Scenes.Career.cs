// The player's career builders: the new-career form behind the empty profile slots of the main menu.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>New-career form: each "Create profile" slot opens it for that slot.</summary>
    static void CareerMenu(GameObject root, mainmenuActions menu)
    {
        ProfileDisplayScreen cards = root.transform.Find("ProfilePanel").GetComponent<ProfileDisplayScreen>();
        GameObject form = Kit.Obj("CreateProfilePanel", root, false);
        profileCreation create = Kit.Add<profileCreation>(form);
        create.detailObj = Detail;
        create.profileScreen = cards;
        create.firstName = Kit.Input("firstName", form);
        create.lastName = Kit.Input("lastName", form);
        create.nickName = Kit.Input("nickName", form);
        create.jersyNo = Kit.Input("jersyNo", form);
        create.countryList = Choice("country", form);
        create.countryList.onValueChanged.AddListener(v => create.countryChanged());
        create.stateList = Choice("stateTeam", form);
        create.battingStyle = Choice("battingStyle", form);
        create.bowlingHand = Choice("bowlingHand", form);
        create.bowlingStyle = Choice("bowlingStyle", form);
        Kit.Button("saveProfile", form, create.saveProfile);
        Kit.Button("closeCreateProfile", form, () => form.SetActive(false));
        for (int i = 0; i < cards.createProfile.Length; i++)
        {
            int slot = i + 1;
            Kit.Button("newProfile" + slot, cards.createProfile[i], () => create.startCreate(slot));
        }
    }

    /// <summary>A dropdown that shows its chosen option.</summary>
    static Dropdown Choice(string name, GameObject parent)
    {
        Dropdown d = Kit.Part<Dropdown>(name, parent);
        d.captionText = Kit.Part<Text>(name + "_text", d.gameObject);
        return d;
    }
}
