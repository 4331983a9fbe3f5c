/*
 * Makes an eye mesh blink on top of a head icon. Start loads the eye texture and hides it. Update
 * adds up frame time, and whenever the current interval has passed it flips the state, so the eye
 * stays hidden for a random time between the minimum and maximum, then shows for 0.1 s.
 */
using UnityEngine;

public class Blink : MeshObject
{
    public string m_Sheet;                 // 文理表单名
    public string m_strEye;                // 眼睛纹理
    public float m_fMinInterval = 1f;      // 眨眼最小间隔
    public float m_fMaxInterval = 5f;      // 眨眼最大间隔
    private float m_ShowEyeInterval = 0.1f;// 睁眼间隔
    private float m_fEyeRecord;            // 时间记录
    private float m_fEyeInterval;          // 下一个间隔
    private bool m_bShow;                  // 当前状态

    void Start()
    {
        m_bShow = false;
        m_fEyeRecord = 0;
        // The interval is in seconds, so with the defaults of 1 and 5 the first blink comes 1 to 5
        // s after start.
        m_fEyeInterval = Random.Range(m_fMinInterval, m_fMaxInterval);

        ShowFile(m_strEye, m_Sheet);
        SetVisable(false);
    }

    void Update()
    {
        // The timer resets to zero at each switch, so each interval counts from the last change,
        // and the switching frame adds no deltaTime.
        if(m_fEyeRecord >= m_fEyeInterval)
        {
            if(!m_bShow)
            {
                m_bShow = true;
                SetVisable(true);
                m_fEyeInterval = m_ShowEyeInterval;
            }
            else
            {
                m_bShow = false;
                SetVisable(false);
                m_fEyeInterval = Random.Range(m_fMinInterval, m_fMaxInterval);
            }
            m_fEyeRecord = 0f;
        }
        else
        {
            m_fEyeRecord += Time.deltaTime;
        }
    }

    void SetVisable(bool bShow)
    {
        if(bShow)
        {
            transform.localPosition = new Vector3(0f, 0f, -2f);
        }
        else
        {
            // Hiding moves the mesh far up instead of disabling it, and showing puts it back at
            // the z -2 offset that HeadIcon also uses.
            transform.localPosition = new Vector3(0, 1500f, 0f);
        }
    }
}
