/*
 * Shows one enemy as an LWF animation, moves it in local space toward a target and fits its
 * BoxCollider to the drawn mesh. Awake caches the collider and makes every finished animation fall
 * back to a looping stand. Start adds a shadow child and copies the hue values configured for this
 * id. Each movie start registers renderHandler, which tints the mesh and sizes the collider on the
 * first render that has a mesh. moveTo sets a target and speed, and Update steps toward it,
 * calling moveComplete on arrival.
 */
using LWF;
using UnityEngine;
using System.Collections.Generic;

public class EnemySprite : GameSprite {


	public Vector3 startPoint;
	public Vector3 moveEndPoint;

    //是否执行移动的动作
	private Vector3 endPoint;
	private bool isRun;
	private Vector3 _dir;
	public EnemyType type;
	public float moveTime = 0.5f;
	private float _speed = 1000;
	private int renderHandlerId;
	public int id;
	private MeshFilter _meshFilter;
	private MeshRenderer _meshRenderer;
	private BoxCollider _boxCollider;
    private List<int> _colorList;
    public System.Action moveComplete;
	private GameObject _shadow;
	
	private float delayTime;
	
	protected override void Awake () {
		base.Awake();
		
		_boxCollider = gameObject.GetComponent<BoxCollider>();
		
		aniPlayComplete += aniPlayCompleteHandler;
		this.transform.localPosition = startPoint;
		
		_colorList = new List<int>();
	}
	
	public override void OnDestroy()
	{
		if (_shadow != null) {
			Destroy(_shadow);
			_shadow = null;
		}
		_colorList.Clear();
        moveComplete = null;
		aniPlayComplete -= aniPlayCompleteHandler;
		
		base.OnDestroy();
	}
	
	// Use this for initialization
	void Start () {
		_shadow = ResLoader.loadAndInstantiate("ani/bossShadow");
		_shadow.transform.SetParent(transform);
		_shadow.transform.SetAsFirstSibling();
		_shadow.transform.localPosition = Vector3.zero;
		_shadow.transform.localScale = Vector3.one;


		EnemyData _enemyData = null;
		// If no id matches, the loop leaves the last entry in _enemyData, which is why the id is
		// checked again before the colors are copied.
		for(int i = 0;i<GameConfig.mapData.enemylist.Count;i++ )
		{
			_enemyData = GameConfig.mapData.enemylist[i];
			
			if (_enemyData.id == id)
				break;
		}

		_colorList.Clear();
		if(_enemyData.id == id)
		{
			for(int i = 0; i< _enemyData.color.Count;i++ )
			{
				this._colorList.Add((int)_enemyData.color[i]);
			}
		}
	}
	
	public override void Update()
	{
		// The animation advances at most once per frame, and only after frameDelayTime has built
		// up. Subtracting keeps the remainder: with a delay of 0.05 and frames of 0.03, the second
		// frame steps and carries 0.01 forward.
		delayTime += Time.deltaTime;
		if (delayTime > GameConst.frameDelayTime) {
			delayTime -= GameConst.frameDelayTime;
			base.Update();
		}
		
		if (isRun) {
			_dir = endPoint - this.gameObject.transform.localPosition;
			_dir.z = 0;
			// Snap to the target once the remaining distance fits within this frame's step, so the
			// sprite never overshoots.
			if (Mathf.Abs (_dir.magnitude) <= _speed * Time.deltaTime) {
				isRun = false;
				this.gameObject.transform.localPosition = endPoint;
				play("stand", PlayWrapMode.Loop);
               if (moveComplete != null)
               {
                   moveComplete();
               }
			}
			else
			{
				_dir.z = 0;
				this.gameObject.transform.localPosition += (_dir.normalized * _speed * Time.deltaTime) ;
			}
			
			return;
		}
		
		
	}

	private void aniPlayCompleteHandler(string type)
	{
		play("stand",PlayWrapMode.Loop);
	}
	
	
	public override void loadData()
	{
		string name = string.Format("{0}{1}","data/monster/",id);
		Load(name,"data/monster/",string.Empty,0,1,0,null,null,true,false);
	}
	
	public float height
	{
		get
		{
			return _boxCollider.size.y * transform.parent.localScale.y * transform.localScale.y;
		}
	}
	
	public float width
	{
		get
		{
			return _boxCollider.size.x * transform.parent.localScale.x * transform.localScale.x;
		}
	}
	
	protected override void playChange ()
	{
        renderHandlerId = _currentMovie.AddEventHandler("render", renderHandler);
	}
	
	private void renderHandler(LWF.Movie obj)
	{
		if(_meshFilter == null)
		{
			_meshFilter = gameObject.GetComponentInChildren <MeshFilter>();
		}
		
		if(_meshRenderer == null)
		{
			_meshRenderer = gameObject.GetComponentInChildren <MeshRenderer>();
			
			if(_meshRenderer != null && !GameControl.ignoreHSV)
			{
				// The hue is picked once, when the renderer is first found. Random.Range with ints
				// excludes the maximum, so the index always lies inside the list.
				int index = Random.Range(0,_colorList.Count);
                if (_colorList.Count > 0)
                {
                    // material gives this renderer its own instance, so the hue stays per enemy.
                    _meshRenderer.material.SetInt("_Hue", _colorList[index]);
                }
			}
		}
				
		if(_meshFilter != null)
		{
			Vector3 _size = _meshFilter.sharedMesh.bounds.size;
			// The collider is half the mesh width and 70 percent of its height, scaled by local
			// scale. For example, bounds of 200 by 100 at scale 1 give a collider of 100 by 70.
			_size.x = (_size.x / 2) * transform.localScale.x;
			_size.y = _size.y * 0.7f * transform.localScale.y;
			_boxCollider.size = _size;
			
			_size = _meshFilter.sharedMesh.bounds.center;
			_size.x = _size.x * transform.localScale.x;
			_size.y = _size.y * transform.localScale.y;
			_size.z = 0;
			_boxCollider.center = _size;
			
			// Once a mesh is found the handler removes itself, so sizing happens once per played
			// movie. Until then it retries on every render.
			_currentMovie.RemoveEventHandler("render", renderHandlerId);
		}
	}
	
	public void moveTo(Vector3 point,int speed = 0)
	{
		endPoint = point;
		
		// Distance is taken from the local position, matching how Update moves localPosition.
		float dis = Vector3.Distance (endPoint, transform.localPosition);
		// With no speed given, the speed is chosen so the trip takes moveTime: 250 units over 0.5
		// seconds gives 500 per second. A zero distance gives speed 0, and Update then finishes
		// the move on its next frame.
		if(speed == 0)
		{
			_speed = dis / moveTime;
		}
		else
		{
			_speed = speed;
		}
		
		play("stand", PlayWrapMode.Loop);
		isRun = true;
	}
}
