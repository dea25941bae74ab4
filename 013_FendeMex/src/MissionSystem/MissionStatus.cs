using SEngine;

namespace FendeMex.MissionSystem
{
    //this class containes all information about: 
    //the mission type: attack a town, get weapon lvl, attack a bunch more of the same town, hire some more characters, etc..
    //how much info it has, countdown toward completition, and most importantly: The requirememnts.
    class MissionStatus
    {
        /// <summary>
        /// Saved and loaded as three ints in a fixed order: type, target, location.
        /// </summary>
        public MISSIONTYPE missiontype;
        public int TargetValue; //"Win 3 atown", so this would be "3"  //number of boosts, # of crazy hsz
        public int LocationOrEnemyIndex; //monster type index(for completing quests to kill enemies) //this is town index(for completing quest to role the same town)

        public void SetUpNewMission(MISSIONTYPE _missiontype, int _TargetValue, int _LocationOrEnemyIndex)
        {
            this.missiontype = _missiontype;
            this.TargetValue = _TargetValue;
            this.LocationOrEnemyIndex = _LocationOrEnemyIndex;
        }
        public void SaveMissionStatus(SEngine.Writer writer)
        {
            int temp = (int)this.missiontype;
            writer.WriteInt("", temp);
            writer.WriteInt("", this.TargetValue);
            writer.WriteInt("", this.LocationOrEnemyIndex);
        }
        public void LoadMissionStatus(SEngine.Reader reader)
        {
            // The type is read through TargetValue as a scratch variable, then TargetValue is
            // overwritten by the next read.
            reader.ReadInt("", ref TargetValue);
            this.missiontype = (MISSIONTYPE)TargetValue;

            reader.ReadInt("", ref TargetValue);
            reader.ReadInt("", ref LocationOrEnemyIndex);
        }
    }
}
