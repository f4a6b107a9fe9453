/// <summary>
/// The indexes in the AttributeList of the role selection window (SelectRoleRoot): game objects, buttons and textures each
/// counted in their own list.
/// </summary>
public enum Attribute
{
    CREATEROLE_UI = 0,
    SELECTROLE_UI = 1,
    SELECT_SCENE = 2,
    ROLE_1 = 3,
    ROLE_2 = 4,
    ROLE_3 = 5,
    ROLE_4 = 6,
    LEVEL_PREFAB = 7,
    KNEADFACE_UI = 8,
    LOADING = 9,
    COMBAT = 10,

    GOBACK_BTN = 0,
    ENTERGAME_BTN = 1,
    CREADEROLE_BTN = 2,

    FAKE_BG = 0,
}
