using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using FendeMex.TownMenu;
using FendeMex.Utility;

namespace FendeMex.Game.PlayerProjectileSystem
{
	// Token: 0x02000304 RID: 772
	internal class ContrailEmitterData
	{
		// Token: 0x040021F9 RID: 8697
		public Vector4 m_TrailColor;

		// Token: 0x040021FA RID: 8698
		public float m_EmissionRate;

		// Token: 0x040021FB RID: 8699
		public Vector2 m_ScaleVector;

		// Token: 0x040021FC RID: 8700
		public Rectangle m_DrawRect = Game1.WHitePixelRect;

		// Token: 0x040021FD RID: 8701
		public Texture2D m_Texture = AssetContainer.SpriteSheet2;

		// Token: 0x040021FE RID: 8702
		public float m_ParticleLifeTime = 0.5f;

		// Token: 0x040021FF RID: 8703
		public bool m_ParticleWillFadeOut;

		// Token: 0x04002200 RID: 8704
		public bool m_ParticleWillScaleDown;
	}

	/// <summary>
	/// A pooled trail sprite; it stays allocated and is reused by toggling bActive, so spawning
	/// never allocates.
	/// </summary>
	internal class ContrailParticle : GameObject
	{
		// Token: 0x06001EE6 RID: 7910 RVA: 0x000F6638 File Offset: 0x000F4838
		public ContrailParticle()
		{
			DrawRect = Game1.WHitePixelRect;
			SetDrawOriginToCentre();
			bActive = false;
			m_VectorScale = new Vector2(24f, 2f);
		}

		// Token: 0x06001EE7 RID: 7911 RVA: 0x000F667D File Offset: 0x000F487D
		public void SetContrailTexture(Texture2D texture)
		{
			m_Texture = texture;
		}

		// Token: 0x06001EE8 RID: 7912 RVA: 0x000F6686 File Offset: 0x000F4886
		public void SetContrailScale(Vector2 scaleVector)
		{
			m_VectorScale = scaleVector;
		}

		// Token: 0x06001EE9 RID: 7913 RVA: 0x000F668F File Offset: 0x000F488F
		public void SetScaleDownSpeed(Vector2 scaleDownSpeed)
		{
			m_ScaleDownSpeed = scaleDownSpeed;
		}

		// Token: 0x06001EEA RID: 7914 RVA: 0x000F6698 File Offset: 0x000F4898
		public bool SpawnContrailParticle(Vector2 spawnPosition, float rotation, float lifeTime = 1f)
		{
			// Refuses to respawn a live particle, returning false so the caller can tell nothing
			// was reused.
			if (!bActive)
			{
				m_CurrentLifeTime = lifeTime;
				Rotation = rotation;
				bActive = true;
				vLocation = spawnPosition;
				// Scale-down is cleared on every spawn, so an emitter must set it again after
				// spawning or the particle keeps its size.
				m_ScaleDownSpeed = Vector2.Zero;
				return true;
			}

			return false;
		}

		// Token: 0x06001EEB RID: 7915 RVA: 0x000F66CC File Offset: 0x000F48CC
		public void UpdateContrailParticle(float deltaTime)
		{
			if (!bActive)
			{
				return;
			}

			UpdateColours(deltaTime);
			// With scale-down set to scale / lifetime, the scale reaches zero as the lifetime runs
			// out; a particle that outlives that goes negative.
			m_VectorScale -= m_ScaleDownSpeed * deltaTime;
			// The check runs before the decrement, so a particle survives one extra update after
			// its time reaches zero.
			if (m_CurrentLifeTime <= 0f)
			{
				bActive = false;
			}

			m_CurrentLifeTime -= deltaTime;
		}

		// Token: 0x06001EEC RID: 7916 RVA: 0x000F6728 File Offset: 0x000F4928
		public void DrawContrailParticle(SpriteBatch pointSpriteBatch)
		{
			if (!bActive)
			{
				return;
			}

			WorldOffsetDraw(pointSpriteBatch, m_Texture, vLocation, m_VectorScale * SceneData.PixelScale, Rotation);
		}

		// Token: 0x04002201 RID: 8705
		private Vector2 m_VectorScale;

		// Token: 0x04002202 RID: 8706
		private float m_AbsoluteLifeTime = 60f;

		// Token: 0x04002203 RID: 8707
		private float m_CurrentLifeTime;

		// Token: 0x04002204 RID: 8708
		private Texture2D m_Texture = AssetContainer.SpriteSheet;

		// Token: 0x04002205 RID: 8709
		private Vector2 m_ScaleDownSpeed = Vector2.Zero;
	}

	/// <summary>
	/// Keeps live particles packed in slots below m_LastIndex; spawning takes the next slot and
	/// destroying swaps the last live one into the freed slot.
	/// </summary>
	internal class ContrailParticleManager
	{
		public static ContrailParticleManager Singleton()
		{
			return m_Instance;
		}

		// Token: 0x060014EF RID: 5359 RVA: 0x000B6C20 File Offset: 0x000B4E20
		public int GetLastIndex()
		{
			return m_LastIndex;
		}

		// Token: 0x060014F0 RID: 5360 RVA: 0x000B6C28 File Offset: 0x000B4E28
		public bool IsEmpty()
		{
			return m_LastIndex == 0;
		}

		// Token: 0x060014F1 RID: 5361 RVA: 0x000B6C33 File Offset: 0x000B4E33
		public bool IsFull()
		{
			return m_LastIndex == m_MaxParticleCount;
		}

		// Token: 0x060014F2 RID: 5362 RVA: 0x000B6C40 File Offset: 0x000B4E40
		public ContrailParticle SpawnContrailParticle(Vector2 position, float rotation, float lifeTime)
		{
			ContrailParticle result = null;
			// When all slots are live this returns null rather than evicting an older particle.
			if (m_LastIndex < m_MaxParticleCount)
			{
				Particles[m_LastIndex].SpawnContrailParticle(position, rotation, lifeTime);
				result = Particles[m_LastIndex];
				m_LastIndex++;
			}

			return result;
		}

		// Token: 0x060014F3 RID: 5363 RVA: 0x000B6C94 File Offset: 0x000B4E94
		public bool DestroyContrailParticle(int index)
		{
			if (m_LastIndex <= 0)
			{
				return false;
			}

			m_LastIndex--;
			// Swap-remove: the last live particle moves into this slot, so callers iterating must
			// re-check the same index afterwards.
			UtilityFunction.Swap(ref Particles[index], ref Particles[m_LastIndex]);
			return true;
		}

		// Token: 0x04001741 RID: 5953
		private int m_LastIndex;

		// Token: 0x04001742 RID: 5954
		private static ContrailParticleManager m_Instance = new ContrailParticleManager(4096);

		// Token: 0x04001743 RID: 5955
		private int m_MaxParticleCount = 1000;

		// Token: 0x04001744 RID: 5956
		private ContrailParticle[] Particles;

		// Token: 0x060014F4 RID: 5364 RVA: 0x000B6CC0 File Offset: 0x000B4EC0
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

		// Token: 0x060014F5 RID: 5365 RVA: 0x000B6D18 File Offset: 0x000B4F18
		public void UpdateContrailParticleManager(float deltaTime)
		{
			var i = 0;
			// The index only advances when the particle survives, because a destroy puts an
			// unprocessed particle into slot i.
			while (i < m_LastIndex)
			{
				Particles[i].UpdateContrailParticle(deltaTime);
				if (!Particles[i].bActive)
				{
					DestroyContrailParticle(i);
				}
				else
				{
					i++;
				}
			}
		}

		// Token: 0x060014F6 RID: 5366 RVA: 0x000B6D5C File Offset: 0x000B4F5C
		public void DrawContrailParticleManager(SpriteBatch pointspritebatch)
		{
			for (var i = 0; i < m_LastIndex; i++)
			{
				Particles[i].DrawContrailParticle(pointspritebatch);
			}
		}
	}

	// Token: 0x02000305 RID: 773
	internal class ContrailEmitter
	{
		// Token: 0x06001EEE RID: 7918 RVA: 0x000F67B1 File Offset: 0x000F49B1
		public void SetUpDrawRect(Rectangle _DrawRect)
		{
			m_DrawRect = _DrawRect;
		}

		// Token: 0x06001EEF RID: 7919 RVA: 0x000F67BA File Offset: 0x000F49BA
		public void SetUpTexture(Texture2D _Texture)
		{
			m_Texture = _Texture;
		}

		// Token: 0x06001EF0 RID: 7920 RVA: 0x00002718 File Offset: 0x00000918
		public ContrailEmitter()
		{
		}

		// Token: 0x04002206 RID: 8710
		private float m_LeftOverSpawnAmount;

		// Token: 0x04002207 RID: 8711
		private Vector2 m_ScaleVector;

		// Token: 0x04002208 RID: 8712
		private Vector4 m_Color;

		// Token: 0x04002209 RID: 8713
		private float m_EmissionRate = 60f;

		// Token: 0x0400220A RID: 8714
		private Rectangle m_DrawRect = Game1.WHitePixelRect;

		// Token: 0x0400220B RID: 8715
		private Texture2D m_Texture = AssetContainer.SpriteSheet;

		// Token: 0x0400220C RID: 8716
		private float m_ParticleLifeTime = 0.5f;

		// Token: 0x0400220D RID: 8717
		private bool m_ParticleWillFadeOut;

		// Token: 0x0400220E RID: 8718
		private bool m_ParticleWillScaleDown;

		// Token: 0x0400220F RID: 8719
		private Vector2 m_ParticleDrawOriginOffset = Vector2.Zero;

		// Token: 0x06001EF1 RID: 7921 RVA: 0x000F67C3 File Offset: 0x000F49C3
		public void SetEmitterDrawRect(Rectangle rect)
		{
			m_DrawRect = rect;
		}

		// Token: 0x06001EF2 RID: 7922 RVA: 0x000F67CC File Offset: 0x000F49CC
		public void SetEmitterTexture(Texture2D texture)
		{
			m_Texture = texture;
		}

		// Token: 0x06001EF3 RID: 7923 RVA: 0x000F67D5 File Offset: 0x000F49D5
		public void SetParticleDrawOriginOffset(Vector2 offset)
		{
			m_ParticleDrawOriginOffset = offset;
		}

		// Token: 0x06001EF4 RID: 7924 RVA: 0x000F67E0 File Offset: 0x000F49E0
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

		// Token: 0x06001EF5 RID: 7925 RVA: 0x000F6840 File Offset: 0x000F4A40
		public void UpdateContrailEmitter(float deltaTime, Vector2 spawnLocation, float rotation)
		{
			// Emission is fractional per frame; e.g. 60 per second at 0.025 s gives 1.5, spawning
			// 1 now and carrying 0.5 forward.
			float numberToSpawn = m_EmissionRate * deltaTime;
			m_LeftOverSpawnAmount += numberToSpawn % 1f;
			// Only the remainder above 1 triggers a bonus; 1.0 exactly keeps accumulating, and the
			// carried value is dropped in full rather than keeping its fraction.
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
					// Pool exhaustion stops this frame's emission; the unspawned amount is not
					// carried over.
					break;
				}

				particle.SetColours(false, 0f, m_Color.X, m_Color.Y, m_Color.Z, m_Color.X, m_Color.Y, m_Color.Z);
				particle.SetContrailScale(m_ScaleVector);
				particle.DrawRect = m_DrawRect;
				// Origin is recentred after the draw rect changes, so the offset is applied on top
				// of the new centre each spawn.
				particle.SetDrawOriginToCentre();
				particle.DrawOrigin += m_ParticleDrawOriginOffset;
				particle.SetContrailTexture(m_Texture);
				if (m_ParticleWillFadeOut)
				{
					// Fades from the colour's W to zero over exactly the particle lifetime.
					particle.SetAlpha(false, m_ParticleLifeTime, m_Color.W, 0f);
				}

				if (m_ParticleWillScaleDown)
				{
					// Dividing by lifetime shrinks the scale to zero by the end of life; a zero
					// lifetime would give an infinite speed.
					particle.SetScaleDownSpeed(m_ScaleVector / m_ParticleLifeTime);
				}
			}
		}
	}
}
