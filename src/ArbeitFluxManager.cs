/*
 * Manages Flux animation sequences for arbeit scenes, grouped per sequence id into a
 * start/show/end triple. The SetFSequence methods fill a triple that is created on first use.
 * SetCurrentSequenceId picks which triple the play, stop, pause, resume, activation and finished
 * checks act on. Each play method clears the sequence's finish listeners and adds the given
 * callback before playing. Start plays any test sequences set in the inspector one after another.
 */
using System.Collections.Generic;
using UnityEngine;
using Flux;

public class ArbeitFluxManager : BaseFluxManager<ArbeitFluxManager>
{
	public GameObject[] fluxSeqList ;
	public ScriptableObject testEmoIconFile ;
	public GameObject[] testCharactorObjs ;


	/// <summary>
	/// Keyed by sequence id; getFluxFlow adds an empty entry on a miss, so lookups through it never
	/// fail.
	/// </summary>
	private Dictionary<int, ArbeitFluxFlow> m_fluxList;

	/// <summary>
	/// Stays 0 until SetCurrentSequenceId is called, so early calls act on the flow stored under id
	/// 0.
	/// </summary>
	private int m_sequenceId;
	public int SequenceId { get { return m_sequenceId; } }


	protected override void onAwake()
    {
        base.onAwake();

        m_fluxList = new Dictionary<int, ArbeitFluxFlow>();
    }

	void Start()
	{
		if( testCharactorObjs != null )
			SetSdChrObject( testCharactorObjs ) ;

		if( testEmoIconFile != null )
			AddEmoIconData<FluxEmoIconScriptableObject>( testEmoIconFile ) ;

		// seq is the sequence returned for the first non-null entry of fluxSeqList; finishing it
		// starts the next entry, so playing it runs the whole list in order.
		FSequence seq = null;
		if( fluxSeqList != null )
			seq = TestRegistFSequenceList( fluxSeqList, null, ( FSequence seq_ ) => { } );

		if( seq != null )
			seq.Play();
	}

    public class ArbeitFluxFlow
    {
        public FSequence start;
        public FSequence show;
        public FSequence end;
    }

	/// <summary>
	/// Reads the start, show and end of the current flow without null checks, so all three must be
	/// registered for the current id. When switching off, Init is also called on each, so the next
	/// activation starts from a reset sequence.
	/// </summary>
	public void CurrentActive( bool on_ )
	{
		ArbeitFluxFlow currentFlow = getFluxFlow( m_sequenceId );

		currentFlow.start.gameObject.SetActive( on_ );
		currentFlow.show.gameObject.SetActive( on_ );
		currentFlow.end.gameObject.SetActive( on_ );

		if( ! on_ )
		{
			currentFlow.start.Init();
			currentFlow.show.Init();
			currentFlow.end.Init();
		}
	}

    public void ReplaceSequence( FSequence self_ )
    {
        foreach( var currentFContainer in self_.Containers )
        {
            foreach( var currentFTimeline in currentFContainer.Timelines )
            {
				var path = currentFTimeline.OwnerPath ;
				path   = path.Replace(path,path) ;
				self_.ReplaceOwner(currentFTimeline.transform,currentFTimeline.transform);
            }
        }
    }


    public void SetFSequenceStart( GameObject targetObj_ , int sequenceId_ )
    {
        FSequence input = targetObj_.GetComponent<FSequence>();
        if( input == null)
        {
            App.LogError(targetObj_.name+" not have FSequence.");
        }
        // Keeps the sequence from starting by itself; it plays only through PlayStart, PlayShow or
        // PlayEnd.
        input.PlayOnStart = false;

        var flow = getFluxFlow( sequenceId_ );
        flow.start = input;
    }

    public void SetFSequenceShow( GameObject targetObj_, int sequenceId_ )
    {
        FSequence input = targetObj_.GetComponent<FSequence>();
        if (input == null)
        {
            App.LogError(targetObj_.name + " not have FSequence.");
        }
        input.PlayOnStart = false;

        var flow = getFluxFlow( sequenceId_ );
        flow.show = input;
    }

    public void SetFSequenceEnd( GameObject targetObj_, int sequenceId_ )
    {
        FSequence input = targetObj_.GetComponent<FSequence>();
        if (input == null)
        {
            App.LogError(targetObj_.name + " not have FSequence.");
        }
        input.PlayOnStart = false;

        var flow = getFluxFlow( sequenceId_ );
        flow.end = input;
    }

    /// <summary>
    /// Returns the stored flow, or adds and returns a new one with all three sequences null. For
    /// example, the first call with id 3 creates an empty flow under 3.
    /// </summary>
    private ArbeitFluxFlow getFluxFlow( int sequenceId_ )
    {
        ArbeitFluxFlow flow = null;

        if(!m_fluxList.TryGetValue( sequenceId_, out flow ))
        {
            m_fluxList.Add( sequenceId_, new ArbeitFluxFlow() );
            flow = m_fluxList[sequenceId_];
        }

        return flow;
    }

    public void PlayStart( System.Action finish_ )
    {
        ArbeitFluxFlow flow = getFluxFlow( m_sequenceId );
        // With no start sequence registered, returns without playing and never calls finish_.
        if( flow.start == null ) return;

        // Clears the listener left by an earlier call, so replaying the sequence does not also
        // fire older callbacks.
        flow.start.OnFinishedCallback.RemoveAllListeners();
        flow.start.OnFinishedCallback.AddListener(
            (FSequence seq_ ) =>
            {
                finish_();
            }
        );
        flow.start.Play();
    }

    public void PlayShow( System.Action finish_ = null )
    {
        ArbeitFluxFlow flow = getFluxFlow( m_sequenceId );
        if (flow.show == null) return;

        flow.show.OnFinishedCallback.RemoveAllListeners();
        flow.show.OnFinishedCallback.AddListener(
            (FSequence seq_) =>
            {
                // finish_ is optional here, unlike in PlayStart and PlayEnd, which call it
                // unchecked.
                if( finish_ != null ) finish_();
            }
        );
        flow.show.Play();
    }

	//終了演出処理
    public void PlayEnd( System.Action finish_ )
    {
        ArbeitFluxFlow flow = getFluxFlow( m_sequenceId );
        if (flow.end == null) return;

        flow.end.OnFinishedCallback.RemoveAllListeners();
        flow.end.OnFinishedCallback.AddListener(
            (FSequence seq_) =>
            {
                finish_();
            }
        );
        flow.end.Play();
    }

	//フラックス停止
	public void Stop()
	{
        ArbeitFluxFlow flow = getFluxFlow( m_sequenceId );
        // Returns early when no start sequence is registered; otherwise stops only the first
        // playing sequence, checked in the order start, show, end.
        if (flow.start == null) return;

		if( flow.start.IsPlaying ){ flow.start.Stop(); }
		else if( flow.show.IsPlaying ){ flow.show.Stop(); }
		else if( flow.end.IsPlaying ){ flow.end.Stop(); }
	}

	//フラックス一時停止
	public void Pause()
	{
		ArbeitFluxFlow flow = getFluxFlow( m_sequenceId );
		if( flow.start == null ) return;

		if( flow.start.IsPlaying ){ flow.start.Pause(); }
		else if( flow.show.IsPlaying ){ flow.show.Pause(); }
		else if( flow.end.IsPlaying ){ flow.end.Pause(); }
	}

	//フラックス再開
	public void Resume()
	{
		ArbeitFluxFlow flow = getFluxFlow( m_sequenceId );
		if( flow.start == null ) return;

		// Resumes only the first sequence that is paused and not finished, checked in the order
		// start, show, end.
		if( !flow.start.IsFinished && flow.start.IsPaused ){ flow.start.Resume(); }
		else if( !flow.show.IsFinished && flow.show.IsPaused ){ flow.show.Resume(); }
		else if( !flow.end.IsFinished && flow.end.IsPaused ){ flow.end.Resume(); }
	}

    //--
    //isFinite確認
    //--
    public void SetCurrentSequenceId( int sequenceId_ ) { if(m_sequenceId != sequenceId_) m_sequenceId = sequenceId_; }

    /// <summary>
    /// These read the current flow's sequences directly, so the matching slot must be registered
    /// first.
    /// </summary>
    public bool IsStartFinished() { return getFluxFlow( m_sequenceId ).start.IsFinished; }
    public bool IsShowFinished() { return getFluxFlow( m_sequenceId ).show.IsFinished; }
    public bool IsEndFinished() { return getFluxFlow( m_sequenceId ).end.IsFinished; }
    //--

    public void Load( System.Action act_ )
    {
        //終了処理：基本データを読み込んだ場合はActを返す。処理終了の流れにもっていくイメージ
        if( act_ != null ) act_();
        
    }

    /// <summary>
    /// Walks the array recursively from idx and skips null entries. If parentObj_ is given, each
    /// object is moved under it. Each sequence's finish listener plays the FSequence of the next
    /// entry, and the last one passes itself to finish_. Returns the sequence at idx. For example,
    /// with [A, B, C]: A starts B, B starts C, C calls finish_, and A is returned.
    /// </summary>
    public FSequence TestRegistFSequenceList(GameObject[] targetObjList_ , GameObject parentObj_ = null , System.Action<FSequence> finish_ = null , int idx = 0 )
    {
        // Ends the recursion with null once idx reaches the array length.
        if( targetObjList_.Length <= idx ) return null;

        int nextIdx = idx + 1;

        var childObj = targetObjList_[idx];
        if( childObj == null ) return this.TestRegistFSequenceList( targetObjList_ , parentObj_, finish_ , nextIdx );

        if( parentObj_ != null ) childObj.transform.parent = parentObj_.transform;
        var fSequence = childObj.GetComponent<FSequence>();

        if( targetObjList_.Length > nextIdx ) { 
            fSequence.OnFinishedCallback.AddListener( (FSequence seq_) => { 
                targetObjList_[nextIdx].GetComponent<FSequence>().Play(); } );
            TestRegistFSequenceList( targetObjList_ , parentObj_, finish_ , nextIdx );
        }else
        {
            fSequence.OnFinishedCallback.AddListener( (FSequence seq_) => { finish_( seq_ ); } );
        }

        return fSequence;


    }
}
