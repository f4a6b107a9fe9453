using Games.FakeObject;

// Window class registered by UIManager; its own logic is not part of this hotfix.
// It creates its tabs: mount training (tab 0, on its "PetTrainUI" child, given the window's model and the combat power on
// its "CombatShow" child) and ShengLing (tab 2, on its "PetShengLingUI" child); the model goes with the window.
public class PetTabCtrlLogic : ComponentBase
{
    private readonly FakeObject m_FakeObj = new FakeObject();

    public override void Awake()
    {
        CombatShow combat = CheckAndAddComp<CombatShow>(transform.Find("CombatShow").gameObject, true);
        CheckAndAddComp<PetTrainUILogic>(transform.Find("PetTrainUI").gameObject, true).Init(m_FakeObj, combat);
        CheckAndAddComp<PetShengLingUILogic>(transform.Find("PetShengLingUI").gameObject, true);
    }

    public override void OnDestroy()
    {
        m_FakeObj.Destroy();
    }
}
