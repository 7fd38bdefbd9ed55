/*
 * Advances an in-game clock by frame time, maps the seconds elapsed in the current day to a
 * TimePeriod and calls that period's event method, then rolls over to a new day once timePerDay
 * seconds pass. The event methods forward to GarbageScheduling and ShopStockChanges on the
 * EventController-tagged object.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour
{
    public float timeInDay;
    public float day;
    public float timePerDay = 300f;
    public float numberOfDays = 4;

    public TimePeriod timePeriod;
    public ShopStockChanges shopStockEvents;
    GarbageScheduling garbageScheduling;

    private void Awake()
    {
        GameObject eventManager = GameObject.FindWithTag("EventController");
        garbageScheduling = eventManager.GetComponent<GarbageScheduling>();
        shopStockEvents = eventManager.GetComponent<ShopStockChanges>();
    }
    void Update()
    {
        timeInDay += Time.deltaTime;

        // The matching Run method is called on every frame of its period, not only on entry, so
        // its handlers repeat each frame.
        if (timeInDay < 25)
        {
            timePeriod = TimePeriod.Dawn;
            RunDawnEvents();
        }
        else if (timeInDay > 25 && timeInDay < 75)
        {
            timePeriod = TimePeriod.Morning;
            RunMorningEvents();
        }
        else if (timeInDay > 75 && timeInDay < 150)
        {
            timePeriod = TimePeriod.Noon;
            RunNoonEvents();
        }
        else if (timeInDay > 150 && timeInDay < 200)
        {
            timePeriod = TimePeriod.Afternoon;
            RunAfternoonEvents();
        }
        else if (timeInDay > 200 && timeInDay < 250)
        {
            timePeriod = TimePeriod.Evening;
            RunEveningEvents();
        }
        else if (timeInDay > 250)
        {
            timePeriod = TimePeriod.Night;
            RunNightEvents();
        }

        // With the default 300, Night lasts from 250 until timeInDay passes 300; then it resets to
        // 0 and day goes up by one.
        if (timeInDay > timePerDay)
        {
            timeInDay = 0f;
            day++;
        }

        if (day > numberOfDays)
        {
        }
    }

    void RunDawnEvents()
    {

    }
    void RunMorningEvents()
    {
        garbageScheduling.GarbageTruckPickup();
    }
    void RunNoonEvents()
    {
        garbageScheduling.NoonGarbageScheduling();
        shopStockEvents.NoonStockDepletion();
    }
    void RunAfternoonEvents()
    {
        garbageScheduling.AfternoonGarbageScheduling();
    }
    void RunEveningEvents()
    {
        garbageScheduling.EveningGarbageScheduling();
        shopStockEvents.EveningRestock();
    }
    void RunNightEvents()
    {
        garbageScheduling.NightGarbageScheduling();
    }
}
