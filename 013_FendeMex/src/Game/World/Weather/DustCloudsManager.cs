using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace FendeMex.Game.World.Weather
{
    /// <summary>
    /// Stays active after DeactivateDustClouds until the effect reports it has finished fading, so
    /// drawing continues through the fade-out.
    /// </summary>
    class DustCloudsManager
    {
        bool IsActive = false;
        DustClouds.DustCloudsEffect dustcloudeffect;

        public DustCloudsManager()
        {
            dustcloudeffect = new DustClouds.DustCloudsEffect();
        }

        public void ActivateDustClouds()
        {
            IsActive = true;

            dustcloudeffect.ActivateDustCloudsEffect();
        }

        /// <summary>
        /// Leaves IsActive set; UpdateDustCloudsManager clears it once the effect stops.
        /// </summary>
        public void DeactivateDustClouds()
        {
            dustcloudeffect.DeactivateDustCloudsEffect();
        }

        public void UpdateDustCloudsManager(float DeltaTime)
        {
            if (IsActive)
            {
                dustcloudeffect.UpdateDustCloudsEffect(DeltaTime);

                if (!dustcloudeffect.IsActive)
                {
                    IsActive = false;
                }
            }
        }

        public void DrawDustCloudsManager(SpriteBatch pointspritebatch)
        {
            if (IsActive)
            {
                dustcloudeffect.DrawDustCloudsEffect(pointspritebatch);
            }
        }
    }
}
