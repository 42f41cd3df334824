/*
 * Defers entering the fight scene: Init flags the view for updates only while SceneInit.self is
 * missing, and M_Update calls FightStaticData.ToFightScene once it exists, then clears the flag.
 */
using Lorlania;
using BrinoVex;
using Zero;
using GalneDor;

public class ConabtEnter : AView
{
    protected override void OnInit(object data)
    {
        base.OnInit(data);
    }

    public void Init()
    {
        if (SceneInit.self == null)
            IsNeedUpdate = true;
    }

    public override void M_Update()
    {
        if (SceneInit.self != null)
        {
            FightStaticData.ToFightScene(SceneInit.self.transform);
            IsNeedUpdate = false;
        }
    }
}
