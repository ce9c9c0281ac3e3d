using UnityEngine;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Pools speech balloons per message type and keeps each shown balloon over its character by
/// projecting the character's 3D position onto the 2D UI camera every frame.
/// </summary>
public class FluxMessageManager : MonoBehaviour
{

    // -------------------------------------------
    // nested class
    //
    // timeline message monitoring object
    protected class FluxMessageMonitorObject
    {
        public GameObject charactorObj; // いるキャラクターのオブジェクト
        public GameObject messageObj; // 会話部分のオブジェクト

        public FluxMessageMonitorObject(GameObject charaObj, GameObject msgObj)
        {
            charactorObj = charaObj;
            messageObj = msgObj;
        }
    }

    // -------------------------------------------
    // member variable
    //
    private Dictionary<string, string> m_messageInfo; // key message type, value create balloon information
    private Dictionary<int, FluxMessageDataScriptableData> m_messageData;

    private GameObject m_linkBaloonObj; // object the balloons are attached to
    private GameObject[] m_charaObjs;

    private Camera m_camera3D;
    private Camera m_camera2D;

    private string m_tagName = "Flux";

    /// <summary>
    /// Pooled objects are never destroyed on return; Remove only deactivates them, and GetObject
    /// reuses any inactive one of the same type.
    /// </summary>
    private Dictionary<string, List<FluxMessageMonitorObject>> m_messageObjectPoolList = new Dictionary<string, List<FluxMessageMonitorObject>>(); // manage balloon by pool
    /// <summary>
    /// Only balloons listed here are moved in Update; a balloon leaves this list on Remove and
    /// re-enters it when taken from the pool again.
    /// </summary>
    private List<FluxMessageMonitorObject> m_monitorList = new List<FluxMessageMonitorObject>(); // manage appearance object

    // -------------------------------------------
    // member method
    //

    /// <summary>
    /// dispose
    /// </summary>
    public void Dispose()
    {

        if (m_messageInfo != null)
        {
            m_messageInfo.Clear();
            m_messageInfo = null;
        }

        if (m_messageData != null)
        {
            m_messageData.Clear();
            m_messageData = null;
        }

        // The pool must be destroyed before the dictionaries are nulled, because removePoolList
        // still reads m_messageObjectPoolList and m_monitorList.
        removePoolList();

        m_messageObjectPoolList = null;

        m_monitorList = null;
    }

    /// <summary>
    /// set object that want balloon to be subordinate
    /// </summary>
    /// <param name='targetObj_'>
    /// target object.
    /// </param>
    public void SetLinkBalloon(GameObject targetObj_)
    {
        m_linkBaloonObj = targetObj_;
    }

    /// <summary>
    /// setting to character object.
    /// </summary>
    /// <param name='charaObjs_'>
    /// character objects.
    /// </param>
    public void SetCharaObjes(GameObject[] charaObjs_)
    {
        m_charaObjs = charaObjs_;
    }

    /// <summary>
    /// add Message create information to ScriptableObject
    /// </summary>
    /// <param name='resourceData_'>
    /// resource data.
    /// </param>
    /// <typeparam name='T'>
    /// The 1st type parameter.
    /// </typeparam>
    public void AddInfoFromScriptableObject<T>(ScriptableObject resourceData_) where T : FluxMessageInfoScriptableObject
    {
        T rd = resourceData_ as T;

        if (m_messageInfo == null)
        {
            m_messageInfo = new Dictionary<string, string>();
        }

        for (int i = 0; i < rd.dataList.Length; i++)
        {
            // Dictionary.Add throws on a duplicate message type, so loading two tables that share
            // a type fails here, unlike the data tables which skip duplicates.
            m_messageInfo.Add(rd.dataList[i].messageType, rd.dataList[i].filePath);
        }
    }

    /// <summary>
    /// add Message create information from resouce path
    /// </summary>
    /// <param name='resourcePath_'>
    /// resource path.
    /// </param>
    /// <param name="tagName_">
    /// resource tag.
    /// </param>
    /// <typeparam name='T'>
    /// The 1st type parameter.
    /// </typeparam>
    public void AddInfoFromPath<T>(string resourcePath_, string tagName_) where T : FluxMessageInfoScriptableObject
    {

        T rd = AppResourceManager.Load<T>(resourcePath_, tagName_);

        if (rd == null)
        {
            return;
        }

        if (m_messageInfo == null)
        {

            // The tag is taken only from the first table loaded by path; later tables do not
            // change the tag used to instantiate balloons.
            m_tagName = tagName_;
            m_messageInfo = new Dictionary<string, string>();
        }

        for (int i = 0; i < rd.dataList.Length; i++)
        {
            m_messageInfo.Add(rd.dataList[i].messageType, rd.dataList[i].filePath);
        }
    }

    /// <summary>
    /// add Message data from ScriptableObject
    /// </summary>
    /// <param name='resourceData_'>
    /// resource data.
    /// </param>
    /// <typeparam name='T'>
    /// The 1st type parameter.
    /// </typeparam>
    public void AddDataFromScriptableObject<T>(ScriptableObject resourceData_) where T : FluxMessageDataScriptableObject
    {
        T rd = resourceData_ as T;

        if (m_messageData == null)
        {
            m_messageData = new Dictionary<int, FluxMessageDataScriptableData>();
        }

        for (int i = 0; i < rd.dataList.Length; i++)
        {
            FluxMessageDataScriptableData data = rd.dataList[i];
            // The first entry for an id wins; later tables cannot override an existing message.
            if (!m_messageData.ContainsKey(data.messageId))
            {
                m_messageData.Add(data.messageId, data);
            }
        }
    }

    /// <summary>
    /// add Message data from resouce path
    /// </summary>
    /// <param name='resourcePath_'>
    /// resource path.
    /// </param>
    /// <param name="tagName_">
    /// resource tag.
    /// </param>
    /// <typeparam name='T'>
    /// The 1st type parameter.
    /// </typeparam>
    public void AddDataFromPath<T>(string resourcePath_, string tagName_) where T : FluxMessageDataScriptableObject
    {

        T rd = AppResourceManager.Load<T>(resourcePath_, tagName_);

        if (rd == null)
        {
            return;
        }

        if (m_messageData == null)
        {

            m_tagName = tagName_;
            m_messageData = new Dictionary<int, FluxMessageDataScriptableData>();
        }

        for (int i = 0; i < rd.dataList.Length; i++)
        {
            FluxMessageDataScriptableData data = rd.dataList[i];
            if (!m_messageData.ContainsKey(data.messageId))
            {
                m_messageData.Add(data.messageId, data);
            }
        }
    }

    /// <summary>
    /// Gets the script.
    /// </summary>
    /// <returns>The script.</returns>
    /// <param name="fluxMsgData_">Flux message data.</param>
    public BalloonScript GetScript(Flux.FMessageData fluxMsgData_)
    {

        BalloonScript result = null;

        GameObject target = getTarget(fluxMsgData_);

        if (target == null)
        {
            return result;
        }

        result = target.GetComponent<BalloonScript>();
        // Keeps the target's own z so the balloon stays on its depth plane while x and y come from
        // the timeline data.
        result.ctrlPosObj.transform.localPosition = new Vector3(fluxMsgData_.m_localPos.x, fluxMsgData_.m_localPos.y, target.transform.localPosition.z);
        result.ctrlPosObj.transform.rotation = Quaternion.AngleAxis(fluxMsgData_.m_rotateZ, Vector3.forward);

        // Mirroring is done by negating the y scale; Abs first makes repeated calls idempotent, so
        // a reused pooled balloon does not flip back and forth.
        int allReverse = fluxMsgData_.m_reverseAll == true ? -1 : 1;
        int txtReverse = fluxMsgData_.m_reverseText == true ? -1 : 1;

        Vector3 oldScl = result.ctrlPosObj.transform.localScale;
        result.ctrlPosObj.transform.localScale = new Vector3(oldScl.x, Mathf.Abs(oldScl.y) * allReverse, oldScl.z);

        Vector3 oldTxtScl = result.ctrlBalloonLabelObj.transform.localScale;
        result.ctrlBalloonLabelObj.transform.localScale = new Vector3(oldTxtScl.x, Mathf.Abs(oldTxtScl.y) * txtReverse, oldTxtScl.z);

        string text = getSerif(fluxMsgData_.m_messageId);
        result.ctrlBalloonUILabel.text = text;

        // A font size of zero or below means unset and falls back to 32.
        if (fluxMsgData_.m_fontSize > 0)
        {
            result.ctrlBalloonUILabel.fontSize = fluxMsgData_.m_fontSize;
        }
        else
        {
            result.ctrlBalloonUILabel.fontSize = 32;
        }

        return result;
    }

    /// <summary>
    /// Gets the target.
    /// </summary>
    /// <param name="msgData_">msgData.</param>
    GameObject getTarget(Flux.FMessageData msgData_)
    {

        if (m_charaObjs == null)
        {
            return null;
        }

        GameObject target = null;

        if (msgData_.m_target != Flux.FMessageOwner.Other)
        {
            // Any owner other than Other is used directly as an index into the character array, so
            // the enum order must match the array order set by SetCharaObjes.
            target = m_charaObjs[(int)msgData_.m_target];
        }
        else
        {
            target = msgData_.m_otherObj;
        }

        if (target == null)
        {
            return null;
        }

        // The enum member's name is the pool key and the lookup key into the message info table,
        // so names there must match Flux.FMessageType spelling.
        return GetObject(target, System.Enum.GetName(typeof(Flux.FMessageType), msgData_.m_type));
    }

    /// <summary>
    /// Gets the serif.
    /// </summary>
    /// <returns>The serif.</returns>
    /// <param name="messageId_">message id.</param>
    string getSerif(int messageId_)
    {

        string text = string.Empty;

        if (m_messageData == null)
        {
            return string.Empty;
        }

        if (m_messageData.ContainsKey(messageId_))
        {
            text = m_messageData[messageId_].message;
        }

        return text;
    }

    /// <summary>
    /// Gets the object.
    /// </summary>
    /// <returns>The object.</returns>
    /// <param name="targetObj_">Target object.</param>
    /// <param name="messageType_">Message type.</param>
    /// <param name="prefab_">if "null", then it will instantiate from the resource path of the message type, NOT "null", instantiate from it.</param>
    public GameObject GetObject(GameObject targetObj_, string messageType_, GameObject prefab_ = null)
    {
        GameObject result = null;

        string resourcePath = string.Empty;

        if (prefab_ == null)
        {
            resourcePath = getFrameResourcePath(messageType_);
            // With no prefab and no path registered for the type, nothing is created and null is
            // returned.
            if (resourcePath.Length < 1)
            {
                return null;
            }
        }

        if (!m_messageObjectPoolList.ContainsKey(messageType_))
        {
            m_messageObjectPoolList.Add(messageType_, new List<FluxMessageMonitorObject>());
        }

        int count = m_messageObjectPoolList[messageType_].Count;

        for (int i = 0; i < count; i++)
        {
            if (!m_messageObjectPoolList[messageType_][i].messageObj.activeSelf)
            {
                // A reused balloon is first moved under this manager, then reparented to the link
                // object below, so every path ends under the same parent.
                m_messageObjectPoolList[messageType_][i].messageObj.transform.parent = gameObject.transform;
                m_messageObjectPoolList[messageType_][i].messageObj.SetActive(true);
                result = m_messageObjectPoolList[messageType_][i].messageObj;
                m_messageObjectPoolList[messageType_][i].charactorObj = targetObj_;
                m_monitorList.Add(m_messageObjectPoolList[messageType_][i]);
                break;
            }
        }

        if (result == null)
        {
            if (prefab_)
            {
                result = GameObject.Instantiate(prefab_);
            }
            else
            {
                result = AppUIManager.CreateInstance(resourcePath, gameObject, m_tagName);
            }

            FluxMessageMonitorObject monitorObj = new FluxMessageMonitorObject(targetObj_, result);
            m_messageObjectPoolList[messageType_].Add(monitorObj);
            m_monitorList.Add(monitorObj);
        }

        // Falls back to this manager's own object when no link object was set.
        if (!m_linkBaloonObj)
        {
            m_linkBaloonObj = gameObject;
        }

        // Cameras are looked up once and cached; both are assumed to exist once the first balloon
        // is requested.
        if (!m_camera3D)
        {
            m_camera3D = UICamera.FindCameraForLayer(AppUIManager.GetLayer(App.UI.D3D)).GetComponent<Camera>();
            m_camera2D = UICamera.FindCameraForLayer(AppUIManager.GetLayer(App.UI.Main)).GetComponent<Camera>();
        }

        GameObject linkBattonObj = m_linkBaloonObj;

        result.transform.parent = linkBattonObj.transform;

        // Projects the character's 3D position to viewport space (0 to 1) and back out through the
        // 2D camera, so the balloon sits over the character on the UI layer.
        Vector3 vPos = m_camera3D.WorldToViewportPoint(targetObj_.transform.position);
        Vector3 picPos = m_camera2D.ViewportToWorldPoint(vPos);
        result.transform.position = picPos;

        result.transform.localScale = targetObj_.transform.localScale;

        return result;
    }

    /// <summary>
    /// Remove the specified msgObj_.
    /// </summary>
    /// <param name="msgObj_">Message object.</param>
    public void Remove(GameObject msgObj_)
    {
        if (msgObj_ == null)
        {
            return;
        }

        // Returned to this manager's object before deactivation so the link object does not keep
        // pooled children.
        msgObj_.transform.parent = gameObject.transform;

        int monCount = m_monitorList.Count;

        for (int m = 0; m < monCount; m++)
        {
            // Only the first match is removed; the object stays in its pool list for reuse.
            if (m_monitorList[m].messageObj.GetInstanceID() == msgObj_.GetInstanceID())
            {
                m_monitorList.RemoveAt(m);
                break;
            }
        }

        msgObj_.SetActive(false);
    }

    /// <summary>
    /// get resource from message type
    /// </summary>
    /// <returns>
    /// The frame resource path.
    /// </returns>
    /// <param name='messageType_'>
    /// message type.
    /// </param>
    string getFrameResourcePath(string messageType_,string path_ = "")
    {

        string result = path_;

        if (result.Length < 1) { 
            result = getFrame(messageType_);
        }

        if (result.Length > 0)
        {

            // remove the extension of file path.
            string extension = Path.GetExtension(result);
            // Replace removes every occurrence of the extension text, not only the trailing one,
            // so a path containing it elsewhere is altered too.
            if (!string.IsNullOrEmpty(extension))
            {
                result = result.Replace(extension, string.Empty);
            }
        }

        return result;
    }

    /// <summary>
    /// replace "get Asset Name" method(for xls)..
    /// </summary>
    /// <param name="messageType_">Message type.</param>
    string getFrame(string messageType_)
    {

        if ( m_messageInfo == null)
        {
            return string.Empty;
        }

        return m_messageInfo.ContainsKey(messageType_) ? m_messageInfo[messageType_] : string.Empty;
    }

    /// <summary>
    /// Removes the pool list.
    /// </summary>
    void removePoolList()
    {

        if (m_messageObjectPoolList != null)
        {

            List<string> keys = new List<string>(m_messageObjectPoolList.Keys);

            int count = keys.Count;

            for (int i = 0; i < count; i++)
            {
                for (int j = 0; j < m_messageObjectPoolList[keys[i]].Count; j++)
                {
                    // Every pooled balloon, active or not, is destroyed here.
                    GameObject.Destroy(m_messageObjectPoolList[keys[i]][j].messageObj);
                }
                m_messageObjectPoolList[keys[i]].Clear();
            }

            m_messageObjectPoolList.Clear();
        }

        m_monitorList.Clear();
    }

    void Update()
    {
        // After Dispose the list is null, so updating stops instead of throwing.
        if (m_monitorList == null)
        {
            return;
        }

        int count = m_monitorList.Count;

        for (int i = 0; i < count; i++)
        {

            // Runs after GetObject has cached the cameras; every monitored entry is assumed to
            // still have a live character object.
            Vector3 vPos = m_camera3D.WorldToViewportPoint(m_monitorList[i].charactorObj.transform.position);

            Vector3 picPos = m_camera2D.ViewportToWorldPoint(vPos);

            m_monitorList[i].messageObj.transform.position = picPos;
        }
    }

}
