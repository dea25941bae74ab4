/*
 * Builds contrail trails from a fixed pool of short-lived particles. A ContrailEmitter is updated
 * each frame with a position and rotation, turns its emission rate into a whole number of
 * particles to spawn, and requests each from the shared ContrailParticleManager. It then styles
 * the particle it gets back. The manager keeps live particles packed at the front of its array,
 * ages them each update, and swap-removes the ones that have expired. ContrailEmitterData holds a
 * preset that LoadContrailEmitterData copies into an emitter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu;
using FendeMex.Utility;

namespace FendeMex.Game.PlayerProjectileSystem
{
	internal class ContrailEmitterData
	{
		public Vector4 m_TrailColor;

		public float m_EmissionRate;

		public Vector2 m_ScaleVector;

		public Rectangle m_DrawRect = Game1.WHitePixelRect;

		public Texture2D m_Texture = AssetContainer.SpriteSheet2;

		public float m_ParticleLifeTime = 0.5f;

		public bool m_ParticleWillFadeOut;

		public bool m_ParticleWillScaleDown;
	}

	internal class ContrailParticle : GameObject
	{
		public ContrailParticle()
		{
			DrawRect = Game1.WHitePixelRect;
			SetDrawOriginToCentre();
			bActive = false;
			m_VectorScale = new Vector2(24f, 2f);
		}

		public void SetContrailTexture(Texture2D texture)
		{
			m_Texture = texture;
		}

		public void SetContrailScale(Vector2 scaleVector)
		{
			m_VectorScale = scaleVector;
		}

		public void SetScaleDownSpeed(Vector2 scaleDownSpeed)
		{
			m_ScaleDownSpeed = scaleDownSpeed;
		}

		/// <summary>
		/// Only an inactive particle can be respawned. Spawning resets the shrink speed to zero, so
		/// SetScaleDownSpeed must be called after this, not before.
		/// </summary>
		public bool SpawnContrailParticle(Vector2 spawnPosition, float rotation, float lifeTime = 1f)
		{
			if (!bActive)
			{
				m_CurrentLifeTime = lifeTime;
				Rotation = rotation;
				bActive = true;
				vLocation = spawnPosition;
				m_ScaleDownSpeed = Vector2.Zero;
				return true;
			}

			return false;
		}

		public void UpdateContrailParticle(float deltaTime)
		{
			if (!bActive)
			{
				return;
			}

			UpdateColours(deltaTime);
			// The shrink speed is subtracted per second. Nothing clamps the result, so the scale
			// can go past zero if the particle outlives the time the speed was derived from.
			m_VectorScale -= m_ScaleDownSpeed * deltaTime;
			// The expiry check runs before the decrement, so the particle lasts one extra update
			// after its time reaches zero. For example, with 0.5 s and dt 0.25 it deactivates on
			// the third update.
			if (m_CurrentLifeTime <= 0f)
			{
				bActive = false;
			}

			m_CurrentLifeTime -= deltaTime;
		}

		public void DrawContrailParticle(SpriteBatch pointSpriteBatch)
		{
			if (!bActive)
			{
				return;
			}

			WorldOffsetDraw(pointSpriteBatch, m_Texture, vLocation, m_VectorScale * SceneData.PixelScale, Rotation);
		}

		private Vector2 m_VectorScale;

		private float m_AbsoluteLifeTime = 60f;

		private float m_CurrentLifeTime;

		private Texture2D m_Texture = AssetContainer.SpriteSheet;

		private Vector2 m_ScaleDownSpeed = Vector2.Zero;
	}

	/// <summary>
	/// Slots [0, m_LastIndex) hold the live particles and every slot past them holds an inactive
	/// one.
	/// </summary>
	internal class ContrailParticleManager
	{
		public static ContrailParticleManager Singleton()
		{
			return m_Instance;
		}

		public int GetLastIndex()
		{
			return m_LastIndex;
		}

		public bool IsEmpty()
		{
			return m_LastIndex == 0;
		}

		public bool IsFull()
		{
			return m_LastIndex == m_MaxParticleCount;
		}

		public ContrailParticle SpawnContrailParticle(Vector2 position, float rotation, float lifeTime)
		{
			ContrailParticle result = null;
			// When the pool is full this returns null, and the emitter stops spawning for that
			// frame.
			if (m_LastIndex < m_MaxParticleCount)
			{
				Particles[m_LastIndex].SpawnContrailParticle(position, rotation, lifeTime);
				result = Particles[m_LastIndex];
				m_LastIndex++;
			}

			return result;
		}

		/// <summary>
		/// Removal exchanges the slot with the last live slot, so the order of particles changes.
		/// The index is not range-checked.
		/// </summary>
		public bool DestroyContrailParticle(int index)
		{
			if (m_LastIndex <= 0)
			{
				return false;
			}

			m_LastIndex--;
			UtilityFunction.Swap(ref Particles[index], ref Particles[m_LastIndex]);
			return true;
		}

		private int m_LastIndex;

		private static ContrailParticleManager m_Instance = new ContrailParticleManager(4096);

		private int m_MaxParticleCount = 1000;

		private ContrailParticle[] Particles;

		/// <summary>
		/// The size passed here replaces the field's initial 1000. The shared instance uses 4096.
		/// </summary>
		public ContrailParticleManager(int maxParticleCount)
		{
			Particles = new ContrailParticle[maxParticleCount];
			for (var i = 0; i < Particles.Length; i++)
			{
				Particles[i] = new ContrailParticle();
			}

			m_LastIndex = 0;
			m_MaxParticleCount = maxParticleCount;
		}

		public void UpdateContrailParticleManager(float deltaTime)
		{
			var i = 0;
			while (i < m_LastIndex)
			{
				Particles[i].UpdateContrailParticle(deltaTime);
				if (!Particles[i].bActive)
				{
					// After a removal i is not advanced, because the particle just moved into slot
					// i has not been updated yet this frame.
					DestroyContrailParticle(i);
				}
				else
				{
					i++;
				}
			}
		}

		public void DrawContrailParticleManager(SpriteBatch pointspritebatch)
		{
			for (var i = 0; i < m_LastIndex; i++)
			{
				Particles[i].DrawContrailParticle(pointspritebatch);
			}
		}
	}

	internal class ContrailEmitter
	{
		public void SetUpDrawRect(Rectangle _DrawRect)
		{
			m_DrawRect = _DrawRect;
		}

		public void SetUpTexture(Texture2D _Texture)
		{
			m_Texture = _Texture;
		}

		public ContrailEmitter()
		{
		}

		private float m_LeftOverSpawnAmount;

		private Vector2 m_ScaleVector;

		private Vector4 m_Color;

		private float m_EmissionRate = 60f;

		private Rectangle m_DrawRect = Game1.WHitePixelRect;

		private Texture2D m_Texture = AssetContainer.SpriteSheet;

		private float m_ParticleLifeTime = 0.5f;

		private bool m_ParticleWillFadeOut;

		private bool m_ParticleWillScaleDown;

		private Vector2 m_ParticleDrawOriginOffset = Vector2.Zero;

		public void SetEmitterDrawRect(Rectangle rect)
		{
			m_DrawRect = rect;
		}

		public void SetEmitterTexture(Texture2D texture)
		{
			m_Texture = texture;
		}

		public void SetParticleDrawOriginOffset(Vector2 offset)
		{
			m_ParticleDrawOriginOffset = offset;
		}

		public void LoadContrailEmitterData(ContrailEmitterData data)
		{
			m_Color = data.m_TrailColor;
			m_EmissionRate = data.m_EmissionRate;
			m_ScaleVector = data.m_ScaleVector;
			m_DrawRect = data.m_DrawRect;
			m_Texture = data.m_Texture;
			m_ParticleLifeTime = data.m_ParticleLifeTime;
			m_ParticleWillFadeOut = data.m_ParticleWillFadeOut;
			m_ParticleWillScaleDown = data.m_ParticleWillScaleDown;
		}

		public void UpdateContrailEmitter(float deltaTime, Vector2 spawnLocation, float rotation)
		{
			// Fractional spawns carry over between frames. At 60/s and dt 1/144 (about 0.417), the
			// leftover goes 0.417, then 0.833, then 1.25, and only on that third frame is one
			// particle spawned. A leftover of exactly 1 does not trigger a spawn, and its fraction
			// is dropped when it is reset.
			float numberToSpawn = m_EmissionRate * deltaTime;
			m_LeftOverSpawnAmount += numberToSpawn % 1f;
			if (m_LeftOverSpawnAmount > 1f)
			{
				numberToSpawn += m_LeftOverSpawnAmount;
				m_LeftOverSpawnAmount = 0f;
			}

			for (var i = 0; i < (int)numberToSpawn; i++)
			{
				var particle = ContrailParticleManager.Singleton().SpawnContrailParticle(spawnLocation, rotation, m_ParticleLifeTime);
				if (particle == null)
				{
					break;
				}

				// Each setting is reapplied on every spawn because pooled particles keep the
				// styling from their previous use.
				particle.SetColours(false, 0f, m_Color.X, m_Color.Y, m_Color.Z, m_Color.X, m_Color.Y, m_Color.Z);
				particle.SetContrailScale(m_ScaleVector);
				particle.DrawRect = m_DrawRect;
				// The origin is reset to the centre before the offset is added. Otherwise offsets
				// would pile up on reused particles.
				particle.SetDrawOriginToCentre();
				particle.DrawOrigin += m_ParticleDrawOriginOffset;
				particle.SetContrailTexture(m_Texture);
				if (m_ParticleWillFadeOut)
				{
					particle.SetAlpha(false, m_ParticleLifeTime, m_Color.W, 0f);
				}

				if (m_ParticleWillScaleDown)
				{
					// Dividing the scale by the lifetime makes the particle shrink to zero just as
					// it expires. For example, (24,2) over 0.5 s shrinks at (48,4) per second.
					particle.SetScaleDownSpeed(m_ScaleVector / m_ParticleLifeTime);
				}
			}
		}
	}
}
