/*
 * Bobs a head mesh up and down. Start picks a random amplitude and starting phase and loads the
 * texture, and each Update moves the phase forward and sets local y to amplitude times the sine of
 * the phase.
 */
using UnityEngine;

public class FloatHead : MeshObject
{
    public string m_Sheet;                 // 图像表单名
    public string m_strHead;               // 头像名字
    public float m_fMinOffset = 2.5f;      // 上下浮动最小幅度
    public float m_fMaxOffset = 3.0f;      // 上下浮动最大幅度
    private float m_fOffset;               // 上下浮动幅度
    private float m_fAngular;              // 弧度坐标
    /// <summary>
    /// This is about 2.09 rad/s, so one full bob takes about 3 s, since it uses 2π/3 with π taken
    /// as 3.14.
    /// </summary>
    private float m_fAngularVelocity = 2f * 3.14f / 3f; // 角速度

    void Start()
    {
        m_fOffset = Random.Range(m_fMinOffset, m_fMaxOffset);
        m_fAngular = Random.Range(0f, 2 * Mathf.PI);

        ShowFile(m_strHead, m_Sheet);

        transform.localPosition = new Vector3(0f, Height(), -1f);
        transform.localPosition = new Vector3(0, 0, -1f);
    }

    void Update()
    {
        transform.localPosition = new Vector3(0, Height(), -1f);
    }

    float Height()
    {
        m_fAngular += m_fAngularVelocity * Time.deltaTime;
        return m_fOffset * Mathf.Sin(m_fAngular);
    }
}
