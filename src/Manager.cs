using System;
using UnityEngine;
public class Manager : MonoBehaviour
{
    public const float maxPopulation = 6500000f;
    public float coverDailyPopulation;
    public float MaxcoverDailyPopulation;
    public float coveredPopulation;
    public float percentageOfPopulation;
    public float Currency;
    public float gainCurrency;
    protected int EventTrig;
    private int AddedDate;
    bool dayTicked = false;
    private DateTime dateTime = DateTime.Today;
    private int i = 1;
    public Manager()
    {
    }

    // Use this for initialization
    void Start()
    {
    }

    public float MaxPop()
    {
        return maxPopulation;
    }

    void Update()
    {
        // For example, 3,250,000 covered people gives 50.
        percentageOfPopulation = coveredPopulation / maxPopulation * 100;
        i++;
        // One in-game day passes every 60 frames.
        if (i % 60 == 0)
        {
            AddedDate++;
            dateTime = DateTime.Today.AddDays(AddedDate);
            Debug.Log(dateTime);
            dayTicked = true;
        }
        // dayTicked limits this block to once per day tick. It runs when the day count is a
        // multiple of 7, so weekly. Day 0 is skipped because dayTicked starts false.
        if (AddedDate%7 == 0 && dayTicked == true) {
            if (coveredPopulation < MaxcoverDailyPopulation)
            {
                // Coverage rises by 1% of the reachable maximum each week. With 650,000 reachable,
                // that is 6,500 a week.
                coveredPopulation += MaxcoverDailyPopulation / 100;
            }
            // gainCurrency accumulates and is never reset, so the amount added each week keeps
            // growing.
            gainCurrency += (coveredPopulation / 10);
            Currency += gainCurrency;
            Debug.Log(MaxcoverDailyPopulation);
            dayTicked = false;
        }
    }

    public void addArray(GameObject gameObject, int a)
    {

    }
}
