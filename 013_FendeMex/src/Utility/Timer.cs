/*
 * Counts how many whole intervals pass as frame time is fed in, keeping the remainder for the next
 * call.
 */
namespace FendeMex.Utility
{
	class Timer
	{
		float m_Interval;
		float m_CurrentTime;
		bool m_Freeze;

		public Timer ()
		{
		}
		public void InitializeTimer (float interval )
		{
			m_Freeze = false;
			m_Interval = interval;
			m_CurrentTime = 0;
		}
		//Public getter and setter 
		public float CurrentTime
		{
			get { return m_CurrentTime; }
			set { m_CurrentTime = value; }
		}
		public float Interval
		{
			get { return m_Interval; }
			set { m_Interval = value; }
		}
		public bool Freeze
		{
			get { return m_Freeze; }
			set { m_Freeze = value; }
		}

		public void Reset()
		{
			m_CurrentTime = 0.0f;
			// Reset also clears the interval, so Interval must be set again before Update gives
			// counts.
			m_Interval = 0.0f;
		}
		
		public int Update ( float deltaTime )
		{
			if ( !m_Freeze )
			{
				m_CurrentTime += deltaTime;
				// The whole intervals are returned and only the remainder is kept. With interval
				// 0.5, current 0.3 and delta 0.9, the total is 1.2, Update returns 2 and keeps
				// 0.2. A frozen timer neither advances nor counts.
				int times = (int)( m_CurrentTime / m_Interval );
				m_CurrentTime %= m_Interval;

				return times;
			}
			return 0;
		}
	}
}
