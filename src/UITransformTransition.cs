/*
 * Moves, scales and turns this GameObject's local transform from the pose captured in OnInit, in
 * proportion to moveRange between 0 and 1. Update drives m_proc, and OnInit adds valueChecker to
 * its Func. valueChecker reapplies the transform whenever moveRange differs from the last value it
 * saw. Each click on the object adds a one-shot step that raises moveRange by 0.1, capped at 1.
 */
using UnityEngine;
using System;

public class UITransformTransition : MonoBehaviour {

    [Header("移動ゲージ"),
        SerializeField, Range(0.0f, 1.0f)]
    public float moveRange;

    Vector3 m_currentPosition;
    Vector3 m_currentScale;
    Vector3 m_currentRotation;

    Vector3 m_targetPosition;
    Vector3 m_targetScale;
    Vector3 m_targetRoration;
    Vector3 m_distance;
    float m_magnification;
    /// <summary>
    /// Last applied moveRange. It lets valueChecker notice changes written straight to the field,
    /// such as click steps, that bypass the MoveRange setter.
    /// </summary>
    float m_rearMoveRange;

    GameObject m_cardObj;

    Procedure m_proc = new Procedure();

    public float MoveRange
    {
        get { return moveRange; }
        set {
            // The setter applies a change at once instead of waiting for the next Update.
            if (moveRange != value)
            {
                moveRange = value;
                valueChecker();
            }
        }
    }

    void Reset()
    {
        OnInit();
    }

    void Start()
    {

    }

    void Update()
    {
        m_proc.Update();
    }

    void valueChecker()
    {
        if (m_rearMoveRange != moveRange)
        {
           move();
        }
        m_rearMoveRange = moveRange;
    }

    void buttonSet()
    {
        UIEventListener.Get(m_cardObj).onClick += (GameObject go) =>
         {
             Action step = null;
             // The step removes itself on its first run, so each click adds 0.1 once. Example:
             // from 0.95 it gives 1.05, which is clamped to 1.0.
             step = () =>
             {
                 m_proc.Func -= step;
                 moveRange += 0.1f;
                 if (moveRange >= 1.0f)
                 {
                     moveRange = 1.0f;
                 }
             };
             m_proc.Func += step;
         };
    }

    void move()
    {
        Transform cardObjTransform = m_cardObj.GetComponent<Transform>();
        // The target is the origin, so starting at (100,0,0) with moveRange 0.5 gives (50,0,0).
        cardObjTransform.localPosition = new Vector3(m_currentPosition.x + m_distance.x * moveRange,
            m_currentPosition.y + m_distance.y * moveRange,
            m_currentPosition.z + m_distance.z * moveRange);
        // Adds m_magnification times moveRange to the start scale on x and y; z is forced to 1.
        cardObjTransform.localScale = new Vector3(m_currentScale.x + m_magnification * moveRange,
            m_currentScale.y + m_magnification * moveRange, 1.0f);
        // The target rotation is added as an offset to the start angles, so at 1 the object has
        // turned a further 90 degrees about z.
        cardObjTransform.localRotation = Quaternion.Euler(new Vector3(m_currentRotation.x + m_targetRoration.x * moveRange,
           m_currentRotation.y + m_targetRoration.y * moveRange,
           m_currentRotation.z + m_targetRoration.z * moveRange));
    }

    public void OnInit()
    {
        m_cardObj = gameObject;
        buttonSet();
        transformSetting();
        // Seeding the last value keeps the first check from moving the object.
        m_rearMoveRange = moveRange;
        m_proc.Func += valueChecker;
    }

    void transformSetting()
    {
        // 隠す場所
        m_targetPosition = Vector3.zero;
        // 最大サイズ（画面サイズを考慮）
        m_targetScale = Vector3.one;
        // 横向き
        m_targetRoration = new Vector3(0.0f, 0.0f, 90.0f);

        Transform cardObjTransform = m_cardObj.GetComponent<Transform>();
        m_currentPosition = cardObjTransform.localPosition;
        m_currentScale = cardObjTransform.localScale;
        m_currentRotation = cardObjTransform.localRotation.eulerAngles;

        m_distance = m_targetPosition - m_currentPosition;

        float max_width;
        float max_height;
        // One dimension is fixed and the other follows the screen aspect. Example: a 2272 by 1280
        // screen gives ratio 0.5, so max_height is 640.
        if (!AppView.IsAspectOver)
        {
            max_width = 1136.0f;
            float ratio = max_width / AppView.width;
            max_height = ratio * AppView.height;
        }
        else
        {
            max_height = 640.0f;
            float ratio = max_height / AppView.height;
            max_width = ratio * AppView.width;
        }

        UITexture cardImage = m_cardObj.transform.GetChild(1).GetComponent<UITexture>();
        Transform cardImageTransform = cardImage.gameObject.GetComponent<Transform>();
        // Height and width are swapped here, matching the 90 degree turn applied in move.
        float width = max_width / (cardImage.height * cardImageTransform.localScale.x);
        float height = max_height / (cardImage.width * cardImageTransform.localScale.y);

        // The smaller fit ratio is kept, minus one because move adds the factor to the start
        // scale. Example: ratios 2.0 and 1.5 give 0.5.
        if (width >= height)
        {
            m_magnification = height - 1.0f;
        }
        else
        {
            m_magnification = width - 1.0f;
        }
    }

}
