/*
 * Drives the player character sprite: it plays looping or one-shot motions, runs it to a target
 * point at a speed derived from a move time, flips it to face the current enemy on arrival, and
 * attaches effects such as a shadow, a level-up burst and an anger aura. One-shot motions go
 * through a queue: playQueue starts one when the sprite is standing, the animation-complete
 * handler pulls the next at the end of a frame, and a clearQueue coroutine, restarted on each
 * enqueue, drops leftovers 0.3 seconds after the last call. Returning to stand resets both this
 * sprite's and the enemy's frame rate to 24.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayerSprite : GameSprite {
    public Vector3 startPoint;
    public Vector3 enemyAttackPoint;
    private Vector3 endPoint;
    /// <summary>
    /// Default duration for moveTo when no time is given; the speed becomes distance divided by
    /// this.
    /// </summary>
    public float moveTime = 0.5f;
    
    private bool isRun = false;
    private Vector3 _dir;
    /// <summary>
    /// Units per second toward endPoint; overwritten by every moveTo call.
    /// </summary>
    private float _speed = 1000.0f;

    private Vector3 scale;

    /// <summary>
    /// Pixel offset where changeWeapon writes the weapon image into the sprite's texture.
    /// </summary>
    private int weaponX;
    private int weaponY;
    
    //动作队列
    private Queue<string> _playQueue;

    //移动完成后的回调
    public System.Action runCompleteCallBack;
    /// <summary>
    /// Invoked when the queue is cleared or stopped while an attack motion was current.
    /// </summary>
    public System.Action attackCompleteCallBack;

    private GameObject _shadow;

    private EffectSprite _angerFiveLvEffect;

    /// <summary>
    /// Forces x and y scale to 1 while keeping z, and stores that as the right-facing scale that
    /// Update mirrors to face left.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        scale = transform.localScale;
        scale.x = 1.0f;
        scale.y = 1.0f;
        transform.localScale = scale;
        
        aniPlayComplete += aniPlayCompleteHandler;
        transform.localPosition = startPoint;

        _playQueue = new Queue<string>();
    } 

    // Use this for initialization
    private void Start () {
        // The shadow is placed first among the sprite's children at a small upward offset and unit
        // scale, then the animation data is loaded and the idle loop begins.
        _shadow = ResLoader.loadAndInstantiate("ani/heroShadow");
        _shadow.transform.SetParent(transform);
        _shadow.transform.SetAsFirstSibling();
        _shadow.transform.localPosition = new Vector3(0,5,0);
        _shadow.transform.localScale = Vector3.one;
        loadData();
        play("stand", PlayWrapMode.Loop);
	} 

    /// <summary>
    /// Creates the aura only on the first call and reuses it afterwards; with worldPositionStays
    /// false the effect's own offsetX and offsetY become its local position.
    /// </summary>
    public void showAngerFiveLvEffect() {
        if (_angerFiveLvEffect == null) {
            GameObject go = ResLoader.loadAndInstantiate ("ani/effect/sceneEffect/angerFiveLvPlayerEffect");
            _angerFiveLvEffect = go.GetComponent<EffectSprite>();
        }
        _angerFiveLvEffect.transform.SetParent(transform, false);
        Vector3 vec = _angerFiveLvEffect.transform.localPosition;
        vec.x = _angerFiveLvEffect.offsetX;
        vec.y = _angerFiveLvEffect.offsetY;
        _angerFiveLvEffect.transform.localPosition = vec;
    }

    /// <summary>
    /// Destroys the whole effect object, so the next show call builds a new one.
    /// </summary>
    public void hideAngerFiveLvEffect() {
        if (_angerFiveLvEffect != null) {
            GameObject.Destroy(_angerFiveLvEffect.gameObject);
            _angerFiveLvEffect = null;
        }
    }

    public override void Update()
    {
        base.Update();
        if (isRun)
        {
            _dir = endPoint - gameObject.transform.localPosition;
            _dir.z = 0;
            // Arrival is when the remaining distance fits in one frame's step, and the position
            // snaps to endPoint so it never overshoots: at speed 600 and 0.016 s per frame,
            // anything within 9.6 units ends the run.
            if (Mathf.Abs(_dir.magnitude) <= _speed * Time.deltaTime)
            {
                isRun = false;
                gameObject.transform.localPosition = endPoint;
                play("stand", PlayWrapMode.Loop);

                if (EnemyManager.instance.currentEnemySprite != null)
                {
                    // Negative x scale faces left, chosen when the enemy is at or left of the
                    // sprite; with no enemy the sprite faces right.
                    if (EnemyManager.instance.currentEnemySprite.transform.position.x <= transform.position.x)
                    {
                        transform.localScale = new Vector3(-scale.x, scale.y, scale.z);
                    }
                    else
                    {
                        transform.localScale = new Vector3(scale.x, scale.y, scale.z);
                    }
                }
                else
                {
                    transform.localScale = new Vector3(scale.x, scale.y, scale.z);
                }

                if (runCompleteCallBack != null)
                {
                    runCompleteCallBack();
                }
            }
            else
            {
                _dir.z = 0;
                gameObject.transform.localPosition += _dir.normalized * _speed * Time.deltaTime;

            }
        }
    }

    public override void OnDestroy() {
        if (_angerFiveLvEffect != null) {
            Destroy(_angerFiveLvEffect);
            _angerFiveLvEffect = null;
        }
        runCompleteCallBack = null;
        aniPlayComplete -= aniPlayCompleteHandler;
        base.OnDestroy ();
    }

    /// <summary>
    /// Starts the motion at once only when standing; otherwise it waits for aniPlayCompleteHandler.
    /// Restarting clearQueue by name makes the 0.3 s timeout count from the latest call, so a
    /// steady stream of inputs keeps the queue alive.
    /// </summary>
    public void playQueue(string motion)
    {
        _playQueue.Enqueue(motion);
        if (_currentMotionType == "stand")
        {
            motion = _playQueue.Dequeue();
            play(motion, PlayWrapMode.Once);
        }
        StopCoroutine("clearQueue");
        StartCoroutine("clearQueue");
    }

    /// <summary>
    /// The current motion type is saved and blanked before play, and the saved value decides
    /// whether attackCompleteCallBack fires.
    /// </summary>
    public void stopQueue(string motionType = "stand")
    {
        _playQueue.Clear();
        setFrameRate(24);
        if (EnemyManager.instance.currentEnemySprite != null) {
            EnemyManager.instance.currentEnemySprite.setFrameRate(24);
        }
        string curMotionType = _currentMotionType;
        _currentMotionType = "";
        play(motionType, PlayWrapMode.Loop);
        if (curMotionType.IndexOf("attack") != -1)
        {
            if (attackCompleteCallBack != null)
            {
                attackCompleteCallBack();
            }
        }
    }

    /// <summary>
    /// After the timeout, walk and run keep looping while any other motion drops back to stand.
    /// </summary>
    IEnumerator clearQueue()
    {
        yield return new WaitForSeconds(0.3f);
        string curMotionType = _currentMotionType;
        _playQueue.Clear();
        
        setFrameRate(24);
        if (EnemyManager.instance.currentEnemySprite != null)
        {
            EnemyManager.instance.currentEnemySprite.setFrameRate(24);
        }
        if (curMotionType == "walk" || curMotionType == "run")
        {
            play(curMotionType, PlayWrapMode.Loop);
        }
        else
        {
            play("stand", PlayWrapMode.Loop);
        }
        if (curMotionType.IndexOf("attack") != -1)
        {
            if (attackCompleteCallBack != null)
            {
                attackCompleteCallBack();
            }
        }
    } 

    /// <summary>
    /// Returns false only while a motion other than stand is playing; a stopped movie or a playing
    /// stand both count as free to move.
    /// </summary>
    public bool checkMoveState()
    {
        //判断是否移动过去，是否正在移动
        if (_currentMovie.playing)
        {
            if (_currentMotionType == "stand")
            {
                return true;
            }
            return false;
            
        }
        else {
            return true;
        }
    }

    
    public override void loadData() {
        Load ("data/player/" + PlayerManager.instance.id, 
              "data/player/", "", 0.0f, 1.0f, 0);
    }

    /// <summary>
    /// Overwrites a region of the existing texture in place with the weapon image's pixels,
    /// starting at weaponX, weaponY, and Apply uploads the change; the loaded weapon texture is
    /// unloaded once its pixels are copied.
    /// </summary>
    public void changeWeapon(int weaponId) {
        MeshRenderer mr = gameObject.GetComponentInChildren<MeshRenderer>();
        Texture2D oldTex = mr.material.mainTexture as Texture2D;
        Texture2D newTex = ResLoader.load<Texture2D>("images/weapon/" + weaponId);
        Color[] c = newTex.GetPixels();
        oldTex.SetPixels(weaponX, weaponY, newTex.width, newTex.height, c);
        Resources.UnloadAsset(newTex);
        oldTex.Apply();
        mr.material.mainTexture = oldTex;
    }

    /// <summary>
    /// With nothing queued the sprite idles at frame rate 24; otherwise the next motion is deferred
    /// to the end of the frame through delayPlay.
    /// </summary>
    private void aniPlayCompleteHandler(string type)
    {
        if (_playQueue.Count == 0)
        {
            setFrameRate(24);
            if (EnemyManager.instance.currentEnemySprite != null)
            {
                EnemyManager.instance.currentEnemySprite.setFrameRate(24);
            }
            play("stand", PlayWrapMode.Loop);
        }
        else
        {
            StartCoroutine("delayPlay");
        }
    }

    IEnumerator delayPlay()
    {
        yield return new WaitForEndOfFrame();
        // The count is checked again because clearQueue or stopQueue may empty the queue before
        // the frame ends.
        if (_playQueue.Count > 0)
        {
            _currentMotionType = "";
            string motion = _playQueue.Dequeue();
            play(motion, PlayWrapMode.Once);
        }
    }

    /// <summary>
    /// A time of 0 means moveTime is used: a point 300 units away with moveTime 0.5 gives a speed
    /// of 600 per second.
    /// </summary>
    public void moveTo(Vector3 point, float time = 0) {
        endPoint = point;
        float distance = Vector3.Distance(endPoint, transform.localPosition);
        if (time == 0) {
            _speed = distance / moveTime;
        } else {
            _speed = distance / time;
        }
        play("run", PlayWrapMode.Loop);
        isRun = true;
    }

    public void stopMove() {
        isRun = false;
        play("stand", PlayWrapMode.Loop);
    }

    /// <summary>
    /// Each call spawns a separate effect child at the sprite's origin, set to play count times
    /// without looping.
    /// </summary>
    public void lvUpEffect(int count) {
        GameObject go = ResLoader.loadAndInstantiate("ani/effect/sceneEffect/lvUpHeroEffect");
        EffectSprite es = go.GetComponent<EffectSprite>();
        es.playCount = count;
        es.pwm = PlayWrapMode.Once;
        go.transform.SetParent(gameObject.transform);
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
    }

}
