/*
 * Builds the training camp panel. Start wires the close button and creates six training item
 * prefabs under ItemLayer, keeping each one's NewbieTrainingItemLogic; the close button destroys
 * the panel.
 */
using UnityEngine;
public class NewbieTrainingCampLogic : MonoBehaviour
{
    public GameObject closeBtn;

    public GameObject ItemLayer;

    /// <summary>
    /// The size matches the six items created in Start.
    /// </summary>
    NewbieTrainingItemLogic[] m_NewbieTrainingLogics = new NewbieTrainingItemLogic[6];
    // Use this for initialization
    void Awake()
    {

    }
    void Start()
    {
        UIEventListener.Get(closeBtn).onClick = OnCloseBtnClick;
        GameObject prefabitem = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/NewbieTrainingCamp/NewbieTrainingItem");
        for (int i = 0; i < 6; i++)
        {
            GameObject trainingItem = NGUITools.AddChild(ItemLayer, prefabitem);
            // GetComponent returns null if the prefab lacks NewbieTrainingItemLogic, leaving a
            // null entry.
            m_NewbieTrainingLogics[i] = trainingItem.GetComponent<NewbieTrainingItemLogic>();
        }
    }
    void InitData()
    {

    }

    void OnLoadNewbieTrainingDataFromSrv(object _Data)
    {
        // A nonzero result is logged and the handler returns; on success nothing further is done
        // with the data.
        ushort result = (ushort)EventData.First(_Data);
        if (result != 0)
        {
            Debug.Log("Load NewbieTrainingData From Srv return error: " + result.ToString());
            return;
        }
    }

    void StartTrainging(int TaniningIndex)
    {

    }

    void OnCloseBtnClick(GameObject obj)
    {
        Destroy(gameObject);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
