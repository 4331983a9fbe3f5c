using UnityEngine;

/// <summary>
/// The screen after a hire: the new hero's portrait and name.
/// </summary>
public class HireHeroSuccess : MonoBehaviour
{
    public UITexture HeroTexture;
    public UILabel HeroName;

    public void CreateActorAni(HeroRewordConfig config)
    {
        ActorCommonConfig actor = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(config.ActorHeroID);
        HeroName.text = Localization.instance.Get(actor.Name);
        TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(actor.Inset, actor.InsetAtlas);
        if (texture != null)
        {
            texture.setUITexture(HeroTexture);
        }
    }
}
