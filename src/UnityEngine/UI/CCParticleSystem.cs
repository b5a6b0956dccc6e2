/*
 * Simulates a 2D particle emitter on a UI canvas and draws each live particle as a textured quad.
 * Every Update runs MainLoop, which emits particles at m_fEmissionRate into the packed front of
 * m_pParticles, advances each live one with UpdateParticle using gravity-style acceleration or
 * circular radius motion depending on the emitter mode, and removes dead ones by moving the last
 * live entry into their slot. UpdateQuadsWithParticles then rewrites four vertices per slot in
 * m_pQuads, and OnFillVBO hands the first ParticleCount quads to the UI mesh. Start allocates both
 * arrays through the TotalParticles setter and derives the emission rate, so it has to run before
 * MainLoop.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using System.Linq;

namespace UnityEngine.UI
{
	[AddComponentMenu("UI/Particle System", 15)]
	public class CCParticleSystem : MaskableGraphic
	{
		/// <summary>
		/// These -1 sentinels match the literal -1 checks made further down on duration, end size
		/// and end radius.
		/// </summary>
		public const int kCCParticleDurationInfinity = -1;
		public const int kCCParticleStartSizeEqualToEndSize = -1;
		public const int kCCParticleStartRadiusEqualToEndRadius = -1;
	 
		public const int kParticleStartSizeEqualToEndSize = -1;
		public const int kParticleDurationInfinity = -1;

		//CCParticleSystem Properties
		[SerializeField]
		bool				m_bIsAutoRemoveOnFinish;						//生命周期结束后是否消除
        [SerializeField]
        CCPositionType		m_ePositionType;								//位置类型
        [SerializeField]
        bool				m_bVisible = true;								//是否显示
        /// <summary>
        /// At -1 emission never stops; any other value stops it once m_fElapsed passes it in
        /// MainLoop.
        /// </summary>
        [SerializeField]
        float				m_fDuration = -1;               				//生命周期， -1 为无限
        /// <summary>
        /// Capacity for live particles; Start routes it through the TotalParticles setter to size
        /// both arrays.
        /// </summary>
        [SerializeField]
        int 				m_uTotalParticles = 10;               			//最大显示粒子个数

        float				m_fElapsed;										//对生命周期进行计数
		/// <summary>
		/// Set in Start to TotalParticles / Life, so roughly a full set is emitted per lifetime: 10
		/// particles with life 1 gives 10 per second.
		/// </summary>
		float				m_fEmissionRate;								//发射频率
		/// <summary>
		/// Time not yet spent on emission; MainLoop subtracts one interval for each particle it
		/// emits.
		/// </summary>
		float				m_fEmitCounter;									//对发射频率进行计数

        bool        		m_bIsRunning = true;                            //是否运行
        /// <summary>
        /// Current length of m_pParticles; the TotalParticles setter reallocates only when asked
        /// for more than this.
        /// </summary>
        int					m_uAllocatedParticles;							//最大粒子个数 
		/// <summary>
		/// Live particles always occupy indices 0 to m_uParticleCount - 1, kept packed by MainLoop.
		/// </summary>
		int					m_uParticleCount;								//显示粒子个数

        [SerializeField]
        float				m_fStartSize = 1;								//初始大小
        [SerializeField]
		float				m_fStartSizeVar;								//初始大小差值
        [SerializeField]
		float				m_fEndSize = 1;									//结束大小
        [SerializeField]
		float				m_fEndSizeVar;									//结束大小差值
        [SerializeField]
        float				m_fAngle;										//角度
        [SerializeField]
        float				m_fAngleVar;									//角度差值
        [SerializeField]
        float				m_fStartSpin;									//开始旋转角度
        [SerializeField]
        float				m_fStartSpinVar;								//开始旋转角度差值
        [SerializeField]
        float				m_fEndSpin;										//结束旋转角度
        [SerializeField]
        float				m_fEndSpinVar;									//结束旋转角度差值
        [SerializeField]
        float				m_fLife = 1;              						//生命
        [SerializeField]
		float 				m_fLifeVar;										//生命差值

        [SerializeField]
        Color  		m_tStartColor = Color.white;					//开始颜色值
        [SerializeField]
        Color  		m_tStartColorVar = Color.white;  				//开始颜色值差值
        [SerializeField]
        Color  		m_tEndColor = Color.white;						//结束颜色值
        [SerializeField]
        Color  		m_tEndColorVar = Color.white;					//结束颜色差值
        [SerializeField]
		Sprite    			m_pTexture;										//精灵对象
        [SerializeField]
        Vector2    			m_tPosVar;                						//位置差值
        [SerializeField]
		CCEmitterMode m_nEmitterMode;             						//发射类型
        [SerializeField]
		ModeA modeA;													 //模式一属性
        [SerializeField]
		ModeB modeB;													 //模式二属性
		//粒子信息
		protected struct CCParticle
		{
			/// <summary>
			/// Emitter position at birth, in the same space UpdateQuad later reads the emitter
			/// from, so it can tell how far the emitter has moved.
			/// </summary>
			public Vector2 startPos;									//开始位置
			public Vector2 pos;											//位置
			public Color color;											//颜色  
			/// <summary>
			/// All delta fields are per-second rates fixed once in InitParticle, so linear change
			/// over timeToLive lands on the sampled end value.
			/// </summary>
			public Color deltaColor;									//颜色变化率
			public float rotation; 										//角度
			public float deltaRotation; 								//角度变化率
			public float deltaSize;										//大小变化率
			public float size;											//大小
			public float timeToLive;									//生命

			public ModeA modeA;											//模式一
			public ModeB modeB;											//模式二

			/// <summary>
			/// Gravity-mode state: dir is the velocity in units per second, changed every tick by
			/// the accelerations.
			/// </summary>
			public struct ModeA
			{
				public Vector2 dir;
				public float radialAccel;
				public float tangentialAccel;
			}

			/// <summary>
			/// Radius-mode state; angle and degreesPerSecond hold radians, since InitParticle
			/// converts both with Deg2Rad.
			/// </summary>
			public struct ModeB
			{
				public float angle;
				public float degreesPerSecond;
				public float deltaRadius;
				public float radius;
			}
		}

		//粒子数据
		CCParticle[] m_pParticles;
		/// <summary>
		/// Four vertices per particle slot in bottom-left, bottom-right, top-right, top-left order,
		/// matching the corner UVs set in the TotalParticles setter.
		/// </summary>
		UIVertex[] m_pQuads = new UIVertex[0]; 							//顶点数据

		//CCParticleSystem
		public CCParticleSystem()
		{
        }

		//----------------------------------------------------------------------

		//[isFull]
		public bool isFull {
			get { return m_uParticleCount == m_uTotalParticles; }
		}

		//MARK: Properties
		//[IsRunning]
		public bool IsRunning 
		{ 
			get { return m_bIsRunning; }
		}
		//[Visible]
		public bool Visible {
			get { return m_bVisible; }
			set { m_bVisible = value; }
		}
		//[ParticleCount]
		public int ParticleCount 
		{ 
			get { return m_uParticleCount; } 
		}
		//[Duration]	生命周期， -1 为无限
		public float Duration 
		{
			get { return m_fDuration; }
			set { m_fDuration = value; }
		}
		//[PosVar]
		public Vector2 PosVar 
		{
			get { return m_tPosVar; }
			set { m_tPosVar = value; }
		}
		//[Life]
		public float Life
		{
			get {  return m_fLife; }
			set {  m_fLife = value; }
		}
		//[LifeVar]
		public float LifeVar
		{ 
			get {  return m_fLifeVar; }
			set {  m_fLifeVar = value; }
		}
		//[Angle]
		public float Angle
		{
			get {  return m_fAngle; }
			set {  m_fAngle = value; }
		}
		//[AngleVar]
		public float AngleVar {
			get { return m_fAngleVar; }
			set { m_fAngleVar = value; }
		}

		//[StartSize]
		public float StartSize {
			get { return m_fStartSize; }
			set { m_fStartSize = value; }
		}
		//[StartSizeVar] 
		public float StartSizeVar {
			get { return m_fStartSizeVar; }
			set { m_fStartSizeVar = value; }
		}
		//[EndSize] 	
		public float EndSize {
			get { return m_fEndSize; }
			set { m_fEndSize = value; }
		}
		//[EndSizeVar] 
		public float EndSizeVar {
			get { return m_fEndSizeVar; }
			set { m_fEndSizeVar = value; }
		}
		//[StartColor] 		
		public Color StartColor {
			get { return m_tStartColor; }
			set { m_tStartColor = value; }
		}
		//[StartColorVar] 	
		public Color StartColorVar {
			get { return m_tStartColorVar; }
			set { m_tStartColorVar = value; }
		}
		//[EndColor] 		
		public Color EndColor {
			get { return m_tEndColor; }
			set { m_tEndColor = value; }
		}
		//[EndColorVar] 	
		public Color EndColorVar {
			get { return m_tEndColorVar; }
			set { m_tEndColorVar = value; }
		}
		//[StartSpin] 
		public float StartSpin {
			get { return m_fStartSpin; }
			set { m_fStartSpin = value; }
		}
		//[StartSpinVar] 
		public float StartSpinVar {
			get { return m_fStartSpinVar; }
			set { m_fStartSpinVar = value; }
		}
		//[EndSpin] 			
		public float EndSpin {
			get { return m_fEndSpin; }
			set { m_fEndSpin = value; }
		}
		//[EndSpinVar] 		
		public float EndSpinVar {
			get { return m_fEndSpinVar; }
			set { m_fEndSpinVar = value; }
		}
		//[EmissionRate] 	
		public float EmissionRate {
			get { return m_fEmissionRate; }
			set { m_fEmissionRate = value; }
		}
		//[TotalParticles]	
		public int TotalParticles {
			get { return m_uTotalParticles; } 
			set 
			{
				// Growing past the allocated size replaces the particle array with a fresh one,
				// copies existing vertices into a larger vertex array and gives new vertices
				// corner UVs; shrinking only lowers the cap and keeps the larger arrays.
				if(value > m_uAllocatedParticles)
				{
					m_pParticles = new CCParticle[value];
					m_uTotalParticles = value;
					m_uAllocatedParticles = value;

					UIVertex[] quads = new UIVertex[value * 4];

					for(var i = 0; i < quads.Length; ++i)
					{
						if(i < m_pQuads.Length)
						{
							quads[i] = m_pQuads[i];
						}
						else
						{
							quads[i] = UIVertex.simpleVert;

							// i % 4 picks the corner: 0 bottom-left (0,0), 1 bottom-right (1,0), 2
							// top-right (1,1), 3 top-left (0,1); indices 4 to 7 repeat the pattern
							// for the second particle.
							if(i % 4 == 0)
							{
								quads[i].uv0.x = 0.0f;
								quads[i].uv0.y = 0.0f;
							}
							else if(i % 4 == 1)
							{
								quads[i].uv0.x = 1.0f;
								quads[i].uv0.y = 0.0f;
							}
							else if(i % 4 == 2)
							{
								quads[i].uv0.x = 1.0f;
								quads[i].uv0.y = 1.0f;
							}
							else
							{
								quads[i].uv0.x = 0.0f;
								quads[i].uv0.y = 1.0f;
							}
						}
					}
					
					m_pQuads = quads;
				}
				else{
					m_uTotalParticles = value;
				}
			}
		}
		//[PositionType] 	生成类型 
		public CCPositionType PositionType {
			get { return m_ePositionType; }
			set { m_ePositionType = value; }
		}
		//[AutoRemoveOnFinish]	
		public bool AutoRemoveOnFinish
		{ 
			get { return m_bIsAutoRemoveOnFinish; }
			set { m_bIsAutoRemoveOnFinish = value; }
		}
		//[EmitterMode] 	发射类型
		public CCEmitterMode EmitterMode
		{
			get {  return m_nEmitterMode; }
			set {  m_nEmitterMode = value; }
		}

		//-------------------- 粒子系统对象初始化区-------------------

		//[InitWithTotalParticles] 分配粒子内存
		public void InitWithTotalParticles(int numberOfParticles)
		{
			// Allocates a fresh particle array and resets running, position type, emitter mode and
			// auto-remove to defaults; m_pQuads is left alone, which is why Start sizes it first
			// through the setter.
			m_uTotalParticles = numberOfParticles;
			m_pParticles = new CCParticle[m_uTotalParticles];
			m_uAllocatedParticles = numberOfParticles;

			m_bIsRunning = true;

			m_ePositionType = CCPositionType.Free;

			m_nEmitterMode = CCEmitterMode.Gravity;

			m_bIsAutoRemoveOnFinish = false;
		}


		//[InitParticle] 初始化粒子
		void InitParticle(ref CCParticle particle) 
		{
			//粒子生命
			particle.timeToLive = Math.Max (0.001f, m_fLife + m_fLifeVar * Float_Minus1_1());
			
			// position
			particle.pos.x = m_tPosVar.x * Float_Minus1_1();
			// Position is an offset from the emitter, uniform within plus or minus PosVar on each
			// axis.
			particle.pos.y = m_tPosVar.y * Float_Minus1_1();

			// color
			Color start;
			// Each channel is base plus var times a value in -1 to 1, clamped to 0 to 1; with the
			// default white base and var, a channel can land anywhere from 0 to 1.
			start.r = Mathf.Clamp(m_tStartColor.r + m_tStartColorVar.r * Float_Minus1_1(), 0, 1);
			start.g = Mathf.Clamp(m_tStartColor.g + m_tStartColorVar.g * Float_Minus1_1(), 0, 1);
			start.b = Mathf.Clamp(m_tStartColor.b + m_tStartColorVar.b * Float_Minus1_1(), 0, 1);
			start.a = Mathf.Clamp(m_tStartColor.a + m_tStartColorVar.a * Float_Minus1_1(), 0, 1);

			Color end;
			end.r = Mathf.Clamp(m_tEndColor.r + m_tEndColorVar.r * Float_Minus1_1(), 0, 1);
			end.g = Mathf.Clamp(m_tEndColor.g + m_tEndColorVar.g * Float_Minus1_1(), 0, 1);
			end.b = Mathf.Clamp(m_tEndColor.b + m_tEndColorVar.b * Float_Minus1_1(), 0, 1);
			end.a = Mathf.Clamp(m_tEndColor.a + m_tEndColorVar.a * Float_Minus1_1(), 0, 1);

			particle.color = start;
			// timeToLive was clamped to at least 0.001 above, so these rates never divide by zero;
			// start alpha 1, end alpha 0 and life 2 give -0.5 per second.
			particle.deltaColor.r = (end.r - start.r) / particle.timeToLive;
			particle.deltaColor.g = (end.g - start.g) / particle.timeToLive;
			particle.deltaColor.b = (end.b - start.b) / particle.timeToLive;
			particle.deltaColor.a = (end.a - start.a) / particle.timeToLive;

			// size
			float startS = m_fStartSize + m_fStartSizeVar * Float_Minus1_1();
			// Start size is floored at 0; with start 1 and var 0.5 it falls in 0.5 to 1.5.
			float endS;
			startS = Math.Max(0, startS); 

			particle.size = startS;
			
			// An EndSize of -1 keeps the start size for the whole life.
			if(m_fEndSize == -1)
			{
				particle.deltaSize = 0;
			}
			else
			{
				endS = m_fEndSize + m_fEndSizeVar * Float_Minus1_1();
				endS = Math.Max(0, endS); 
				particle.deltaSize = (endS - startS) / particle.timeToLive;
			}

			// rotation
			float startA = m_fStartSpin + m_fStartSpinVar * Float_Minus1_1();
			// Spin, like size and colour, is sampled at both ends and turned into a constant
			// per-second change.
			float endA = m_fEndSpin + m_fEndSpinVar * Float_Minus1_1();
			particle.rotation = startA;
			particle.deltaRotation = (endA - startA) / particle.timeToLive;

			// position
			if(m_ePositionType == CCPositionType.Free)
			{
				// Free records the emitter in canvas space and Relative as its anchored position;
				// Grouped assigns nothing here.
				particle.startPos = this.canvas.transform.InverseTransformPoint(this.transform.position);
			}
			else if(m_ePositionType == CCPositionType.Relative)
			{
				particle.startPos = this.rectTransform.anchoredPosition;
			}

			// direction
			float a = (float)(Mathf.Deg2Rad * (m_fAngle + m_fAngleVar * Float_Minus1_1()));

			// a is the emission angle in radians, base Angle plus up to AngleVar degrees either
			// way; 90 with var 0 points along +Y.
			if(m_nEmitterMode == CCEmitterMode.Gravity)
			{
				// Initial velocity is the unit vector at that angle scaled by a sampled speed.
				Vector2 v = new Vector2(Mathf.Cos(a), Mathf.Sin(a));
				float s = modeA.speed + modeA.speedVar * Float_Minus1_1();
				particle.modeA.dir = v * s;

				// radial accel
				particle.modeA.radialAccel = modeA.radialAccel + modeA.radialAccelVar * Float_Minus1_1();

				// tangential accel
				particle.modeA.tangentialAccel = modeA.tangentialAccel + modeA.tangentialAccelVar * Float_Minus1_1();

				// rotation is dir
				if(modeA.rotationIsDir)
				{
					// Negated here and negated again in UpdateQuad, so the quad ends up turned by
					// the velocity's heading.
					particle.rotation = (float)(-Mathf.Rad2Deg * Math.Atan2(particle.modeA.dir.y, particle.modeA.dir.x));
				}
			}
			else
			{
				float startRadius = modeB.startRadius + modeB.startRadiusVar * Float_Minus1_1();
				float endRadius = modeB.endRadius + modeB.endRadiusVar * Float_Minus1_1();

				particle.modeB.radius = startRadius;

				// The configured endRadius, not the sampled one, is tested against -1; -1 keeps
				// the radius constant.
				if(modeB.endRadius == -1)
				{
					particle.modeB.deltaRadius = 0;
				}
				else
				{
					particle.modeB.deltaRadius = (endRadius - startRadius) / particle.timeToLive;
				}

				particle.modeB.angle = a;
				// Stored in radians per second: 180 degrees per second becomes about 3.14.
				particle.modeB.degreesPerSecond = (float)(Mathf.Deg2Rad * (modeB.rotatePerSecond + modeB.rotatePerSecondVar * Float_Minus1_1()));
			}
		}

		//MARK: methods

		//[stopSystem] 停止发射
		public void StopSystem()
		{
			// Emission stops, but live particles keep updating in MainLoop until their time runs
			// out.
			m_bIsRunning = false;
			m_fElapsed = m_fDuration;
			m_fEmitCounter = 0;
		}
		//[resetSystem] 重置发射系统
		public void ResetSystem()
		{
			// Zeroing each live particle's time makes the next MainLoop pass find them expired and
			// remove them.
			m_bIsRunning = true;
			m_fElapsed = 0;
			
			for(int i = 0; i < m_uParticleCount; ++i)
			{
				m_pParticles[i].timeToLive = 0;
			}
		}

		/// <summary>
		/// Returns false once the particle's time is used up, leaving its other fields untouched;
		/// otherwise advances it by dt seconds and returns true.
		/// </summary>
		bool UpdateParticle (ref CCParticle p, float dt)
		{
			//生命结束
			p.timeToLive -= dt;
			if(p.timeToLive > 0) 
			{
				if(m_nEmitterMode == CCEmitterMode.Gravity)
				{
					float tmp, radial = 0, tangential = 0;

					float posx = p.pos.x;
					float posy = p.pos.y;
					 
					// Unit vector from emitter to particle; at the origin both stay 0, so radial
					// and tangential acceleration do nothing until the particle moves off it.
					if(posx != 0 || posy != 0)
					{
						float l = 1.0f / (float)Math.Sqrt(posx * posx + posy * posy);
			            radial = posx * l;
						tangential = posy * l;
					}
				 
					float newx = radial;
					float newy = tangential;
					
					// Radial acceleration acts along that unit vector, pushing away from the
					// emitter when positive.
					radial *= p.modeA.radialAccel;
					tangential *= p.modeA.radialAccel;
					
					// Turns the unit vector 90 degrees counterclockwise, (x,y) to (-y,x), giving
					// the tangent: a particle at (1,0) gets (0,1).
					tmp = newx;
					newx = -newy;
					newy = tmp;
					
					newx *= p.modeA.tangentialAccel;
					newy *= p.modeA.tangentialAccel;

					// Velocity gains the summed accelerations times dt, then position moves by the
					// updated velocity times dt.
					float x = (radial + newx + modeA.gravity.x) * dt; 
					float y = (tangential + newy + modeA.gravity.y) * dt; 
					p.modeA.dir.x += x;
					p.modeA.dir.y += y;
					p.pos.x += p.modeA.dir.x * dt;
					p.pos.y += p.modeA.dir.y * dt;
				}
				else
				{
					p.modeB.angle += p.modeB.degreesPerSecond * dt;
					p.modeB.radius += p.modeB.deltaRadius * dt;

					// The particle sits on a circle of the current radius; the leading minus puts
					// angle 0 on the negative X side.
					p.pos.x = - Mathf.Cos(p.modeB.angle) * p.modeB.radius;
					p.pos.y = - Mathf.Sin(p.modeB.angle) * p.modeB.radius;
				}
				
				p.color.r += (p.deltaColor.r * dt);
				p.color.g += (p.deltaColor.g * dt);
				p.color.b += (p.deltaColor.b * dt);
				p.color.a += (p.deltaColor.a * dt);

				p.size += (p.deltaSize * dt);

				// The size floor keeps a shrinking particle from flipping its quad inside out.
				if(p.size < 0) p.size = 0;

				p.rotation += (p.deltaRotation * dt);

				return true;
			}
			
			return false;
		}

		/// <summary>
		/// Uniform sample in -1 to 1 that spreads every Var setting symmetrically around its base
		/// value.
		/// </summary>
		float Float_Minus1_1()
		{
			return Random.Range(-1.0f, 1.0f);
		}

		//MARK: Override methods
		//[Start]
		protected override void Start()
		{
			base.Start();

			// With the allocated count at 0, any positive inspector capacity makes the setter
			// below allocate both arrays.
			m_uAllocatedParticles = 0;

			TotalParticles = m_uTotalParticles;

			// The position type, emitter mode and auto-remove set in the inspector outlive the
			// defaults that InitWithTotalParticles writes.
			CCPositionType positionType = m_ePositionType;
			CCEmitterMode emitterMode = m_nEmitterMode;
			bool isAutoRemoveOnFinish = m_bIsAutoRemoveOnFinish;
			InitWithTotalParticles(m_uTotalParticles);
			m_ePositionType = positionType;
			m_nEmitterMode = emitterMode;
			m_bIsAutoRemoveOnFinish = isAutoRemoveOnFinish;

			//根据类型， 计算发射频率
			m_fEmissionRate = m_uTotalParticles / m_fLife;
		}

		void Update()
		{
			MainLoop (Time.deltaTime);
		}

		public void MainLoop(float dt)
		{
			CCParticle[] pParticles = m_pParticles;

			//开始状态
			if(m_bIsRunning && m_fEmissionRate > 0)
            {
                //根据发射频率，进行发射粒子
                float rate = 1.0f / m_fEmissionRate;
                // The counter only grows while there is room, so a full system does not bank time
                // for a later burst.
                if (m_uParticleCount < m_uTotalParticles)
                {
                    m_fEmitCounter += dt;
                }

                // Emits one particle per whole interval elapsed: at rate 10 and a counter of 0.25,
                // it emits at 0.25 and 0.15 and stops at 0.05.
                while (m_uParticleCount < m_uTotalParticles && m_fEmitCounter > rate)
                {
					InitParticle(ref pParticles[m_uParticleCount]);
					++m_uParticleCount;
					
					m_fEmitCounter -= rate;
                }

                //生命周期计数
                m_fElapsed += dt;
                // Duration is measured only while the system runs and emits; -1 skips the check.
                if (m_fDuration != -1 && m_fDuration < m_fElapsed)
                {
					StopSystem();
                }
            }

            int count = 0;
 
            // Particles age only while the component is active.
            if (this.IsActive()) 
			{
				while(count < m_uParticleCount)
				{
					if(UpdateParticle(ref pParticles[count], dt))
	                {
		                count++;
	                }
	                else
	                {
		                // The dead slot takes the last live particle and count is not advanced, so
		                // the moved particle is still updated in this pass; particle order is not
		                // preserved.
		                if(count != m_uParticleCount - 1)
		                {
							pParticles[count] = pParticles[m_uParticleCount - 1];
		                }
		                 
						m_uParticleCount--;

			            // Checked only when a removal brings the count to zero, so a system that
			            // has not yet emitted is not destroyed.
			            if(m_uParticleCount == 0 && m_bIsAutoRemoveOnFinish)
			            {
				            StopAllCoroutines();
				            Destroy(this.gameObject);

				            return;
			            }
	                }
				}
            }
		 
			//更新构造网格
            UpdateQuadsWithParticles();
        }

		public void UpdateQuadsWithParticles ()
		{
			// A hidden system leaves the existing vertices untouched.
			if(m_bVisible == false) return;

			// The emitter position is read in the same space InitParticle used for startPos, so
			// UpdateQuad can take the difference.
			s_currentPosition = Vector2.zero;
			
			// position
			if(m_ePositionType == CCPositionType.Free)
			{
				s_currentPosition = this.canvas.transform.InverseTransformPoint(this.transform.position);
			}
			else if(m_ePositionType == CCPositionType.Relative)
			{
				s_currentPosition = this.rectTransform.anchoredPosition;
			}
			
			CCParticle[] pParticles = m_pParticles;

			// Walks every slot up to capacity, live or not; OnFillVBO only uses the first
			// ParticleCount quads.
			for(int i = 0; i < m_pQuads.Length; i+=4)
			{
				UpdateQuad(ref m_pQuads[i+0], ref m_pQuads[i+1], ref m_pQuads[i+2], ref m_pQuads[i+3], ref pParticles[ i / 4 ]);
			}

			// Marks the graphic for a rebuild so OnFillVBO runs with the new vertices.
			this.SetVerticesDirty();
		}

		/// <summary>
		/// Emitter position passed from UpdateQuadsWithParticles to every UpdateQuad call in the
		/// same pass.
		/// </summary>
		Vector2 s_currentPosition;

		void UpdateQuad (ref UIVertex bottomLeft, ref UIVertex bottomRight, ref UIVertex topRight, ref UIVertex topLeft, ref CCParticle particle)
		{
			Vector2 pos;

			if(m_ePositionType == CCPositionType.Free || m_ePositionType == CCPositionType.Relative)
			{
				// The quad is shifted back by how far the emitter moved since birth: born at
				// (0,0), pos (5,0), emitter now at (3,0) gives a centre of (2,0), so the particle
				// does not follow later emitter movement; Grouped uses pos directly and moves with
				// the emitter.
				pos.x = particle.pos.x - (s_currentPosition.x - particle.startPos.x);
				pos.y = particle.pos.y - (s_currentPosition.y - particle.startPos.y);
			}
			else
			{
				pos = particle.pos;
			}
			 
			// colors

			var color = (Color32) particle.color;

			bottomLeft.color = color;
			bottomRight.color = color;
			topLeft.color = color;
			topRight.color = color;
			
			// vertices
			float size = particle.size / 2;

			// Half the size is used for the corners: size 10 spans -5 to +5 around the centre.
			if(particle.rotation != 0)
			{
				float bottomLeftX = -size;
				float bottomLeftY = -size;
				
				float topLeftX = -size;
				float topLeftY = size;
				
				float bottomRightX = size;
				float bottomRightY = -size;
				
				float topRightX = size;
				float topRightY = size;
				
				float x = pos.x;
				float y = pos.y;
				
				// Negating the rotation makes positive values turn the quad clockwise; each corner
				// is rotated about the centre with the standard 2D rotation, then offset by pos.
				float radians = (float)(-particle.rotation * Mathf.Deg2Rad);
				float c = Mathf.Cos(radians);
				float s = Mathf.Sin(radians);

				float x1 = bottomLeftX * c - bottomLeftY * s + x;
				float y1 = bottomLeftX * s + bottomLeftY * c + y;
				float x2 = bottomRightX * c - bottomLeftY * s + x;
				float y2 = bottomRightX * s + bottomLeftY * c + y;
				float x3 = bottomRightX * c - topRightY * s + x;
				float y3 = bottomRightX * s + topRightY * c + y;
				float x4 = topLeftX * c - topRightY * s + x;
				float y4 = topLeftX * s + topRightY * c + y;

				bottomLeft.position.x = x1;
				bottomLeft.position.y = y1;

				bottomRight.position.x = x2;
				bottomRight.position.y = y2;

				topLeft.position.x = x4;
				topLeft.position.y = y4;

				topRight.position.x = x3;
				topRight.position.y = y3;
			}
			else
			{
				bottomLeft.position.x = pos.x - size;
				bottomLeft.position.y = pos.y - size;
				bottomRight.position.x = pos.x + size;
				bottomRight.position.y = pos.y - size;

				topLeft.position.x = pos.x - size;
				topLeft.position.y = pos.y + size;
				topRight.position.x = pos.x + size;
				topRight.position.y = pos.y + size;
			}
		}

		/// <summary>
		/// Only live particles' quads are added; they sit at the front of m_pQuads because MainLoop
		/// keeps live particles packed.
		/// </summary>
		protected override void OnFillVBO(List<UIVertex> vbo)
		{
			if(m_bVisible == false) return;

			for(var i = 0; i < m_uParticleCount * 4; ++i)
			{
				vbo.Add(m_pQuads[i]);
			}
		}

		//[Texture] 精灵对象
		public Sprite Texture {
			get { return m_pTexture; }
			set {
				if(m_pTexture != value)
				{
					m_pTexture = value;
				}
			}
		}

		public override Texture mainTexture
		{
			get 
			{
				// Without a sprite, the white texture is used and particles draw as solid coloured
				// squares.
				return m_pTexture == null ? s_WhiteTexture : m_pTexture.texture;
			}
		}

		//[TangentialAccel]
		public float TangentialAccel {
			get { return modeA.tangentialAccel; }
			set { modeA.tangentialAccel = value; }
		}
		//[TangentialAccelVar]
		public float TangentialAccelVar {
			get { return modeA.tangentialAccelVar; }
			set { modeA.tangentialAccelVar = value; }
		}
		//[RadialAccel]
		public float RadialAccel {
			get { return modeA.radialAccel; }
			set { modeA.radialAccel = value; }
		}
		//[RadialAccelVar]
		public float RadialAccelVar {
			get { return modeA.radialAccelVar; }
			set { modeA.radialAccelVar = value; }
		}
		//[RotationIsDir]
		public bool RotationIsDir {
			get { return modeA.rotationIsDir; }
			set { modeA.rotationIsDir = value; }
		}
		//[Gravity]
		public Vector2 Gravity {
			get { return modeA.gravity; }
			set { modeA.gravity = value; }
		}
		//[Speed]
		public float Speed {
			get { return modeA.speed; }
			set { modeA.speed = value; }
		}
		//[SpeedVar]
		public float SpeedVar {
			get { return modeA.speedVar; }
			set { modeA.speedVar = value; }
		}
		//[StartRadius]
		public float StartRadius {
			get { return modeB.startRadius; }
			set { modeB.startRadius = value; }
		}
		//[StartRadiusVar]
		public float StartRadiusVar {
			get { return modeB.startRadiusVar; }
			set { modeB.startRadiusVar = value; }
		}
		//[EndRadius]
		public float EndRadius {
			get { return modeB.endRadius; }
			set { modeB.endRadius = value; }
		}
		//[EndRadiusVar]
		public float EndRadiusVar {
			get { return modeB.endRadiusVar; }
			set { modeB.endRadiusVar = value; }
		}
		//[RotatePerSecond]
		public float RotatePerSecond {
			get { return modeB.rotatePerSecond; }
			set { modeB.rotatePerSecond = value; }
		}
		//[RotatePerSecondVar]
		public float RotatePerSecondVar {
			get { return modeB.rotatePerSecondVar; }
			set { modeB.rotatePerSecondVar = value; }
		}

		/// <summary>
		/// Gravity uses the modeA settings and UpdateParticle's acceleration path; Radius uses
		/// modeB and circular motion.
		/// </summary>
		public enum CCEmitterMode
		{
			Gravity,
			Radius,
		};

		//MARK: - CCParticleSystem PROTOTYPE_ENUM

		public enum CCPositionType
		{
			/// <summary>
			/// Free and Relative offset particles by the emitter's movement since birth; Grouped
			/// draws them at their offset from the current emitter.
			/// </summary>
			Free,
			Relative,
			Grouped					   				// all children move freely in relation to the parent node,but are later transformed in the parent's local space. that is, if a node moves, all siblings will move based on the same latest position
		};

		[Serializable]
		public struct ModeA //CCParticleSystem_PROTOTYPE_STRUCT
		{
			public Vector2 gravity;              	/** Gravity value. Only available in 'Gravity' mode. */
			public float radialAccel;            	/** Radial acceleration. Only available in 'Gravity' mode. */
			public float radialAccelVar; 			/** Variation in radial acceleration. Only available in 'Gravity' mode. */
			public float speed;                  	/** Speed of particles. Only available in 'Gravity' mode. */
			public float speedVar;               	/** Variation in speed. Only available in 'Gravity' mode. */
			public float tangentialAccel;        	/** Tangential acceleration. Only available in 'Gravity' mode. */
			public float tangentialAccelVar;    	/** Variation in tangential acceleration. Only available in 'Gravity' mode. */
			public bool rotationIsDir;				/** Set the rotation of each particle to its direction Only available in 'Gravity' mode. */
		};

		[Serializable]
		public struct ModeB
		{
			public float startRadius;                   /** The starting radius of the particles. Only available in 'Radius' mode. */
			public float startRadiusVar;                     /** Variation of the starting radius. Only available in 'Radius' mode. */
			public float endRadius;                     /** The ending radius of the particles. Only available in 'Radius' mode. */
			public float endRadiusVar;                       /** Variation of the ending radius. Only available in 'Radius' mode. */
			public float rotatePerSecond;               /** Number of degress to rotate a particle around the source pos per second. Only available in 'Radius' mode. */
			public float rotatePerSecondVar;                 /** Variation of the degrees to rotate a particle around the source pos per second. Only available in 'Radius' mode. */
		};
	}
}
