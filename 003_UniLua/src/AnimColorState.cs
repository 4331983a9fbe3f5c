// 动画颜色状态: the shading an animator's model is drawn with.
public enum AnimColorState
{
    NormalDiffuse
}
