/*
 * A one-shot explosion sprite for the loot vault. It stays hidden until TryToSpawnExplosion places
 * it, shakes the camera and restarts its four-frame strip. The owner's per-frame
 * UpdateLootExplodeEffect then clears bActive once UpdateAnimation returns true, and after that
 * DrawLootExplodeEffect draws nothing.
 */
namespace FendeMex.TownMenu.LootVault.LootLayout;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

internal class LootExplodeEffect : AnimatedGameObject
{
	public LootExplodeEffect()
	{
		this.bActive = false;
		this.scale = SceneData.PixelScale * 1.5f;
		Rectangle strip = new Rectangle(801, 151, 19, 22);
		base.SetUpAnimation(strip, 4, false, 0.1f, 0.2f, Game1.Rnd);
		base.SetDrawOriginToCentre();
	}

	/// <summary>
	/// Returns false and changes nothing while an earlier blast is still active, so each instance
	/// shows one blast at a time.
	/// </summary>
	public bool TryToSpawnExplosion(Vector2 Position, float _ZDepth)
	{
		bool result = false;
		if (!this.bActive)
		{
			CameraShake.BeginCameraShake(Game1.Rnd, 0.2f, 0.4f, true, true, 1.3f);
			this.vLocation = Position;
			this.bActive = true;
			result = true;
			base.SetUpAnimation(new Rectangle(801, 151, 19, 22), 4, false, 0.05f, 0.1f, Game1.Rnd);
			base.SetZDepth(_ZDepth);
			base.SetDrawOriginToCentre();
			this.PlayOnlyOnce = true;
		}
		return result;
	}

	public void UpdateLootExplodeEffect(float DeltaTime)
	{
		if (this.bActive)
		{
			if (base.UpdateAnimation(DeltaTime))
			{
				this.bActive = false;
			}
		}
	}

	public void DrawLootExplodeEffect(SpriteBatch pointspritebatch)
	{
		if (this.bActive)
		{
			base.WorldOffsetDistanceDraw(pointspritebatch, AssetContainer.SpriteSheet2, false, false, false, false, 1f, 0f, 0f);
		}
	}
}
