using UnityEngine;

public enum FatigueLevel
{
    Energetic,
    Alert,
    Tired,
    VeryTired,
    Exhausted
}
//Numeric indicators for Fatigue, Range 0-4, Attribute=Level, Level=FatigueLevel//

public enum HungerLevel
{
    Full,
    NotHungry,
    Hungry,
    VeryHungry,
    Starved
}
//Numeric indicators for Hunger, Range 0-4, Attribute=Level, Level=HungerLevel//

public enum MoodLevel
{
    VeryHappy,
    Happy,
    Sad,
    VerySad,
    Suicidal
}
/// <summary>
/// Periods in the order TimeManager assigns them across a day.
/// </summary>
public enum TimePeriod
{
    Dawn,
    Morning,
    Noon,
    Afternoon,
    Evening,
    Night
}
