/*
 * Keeps six player counters (credit balance, last denomination, total money in, total money out,
 * play count and cycle count) as long values in the values store inherited from DataStore, each
 * under its own fixed string key. Every counter has the same set of methods: set writes the key,
 * get reads the key and converts it, add reads, sums and writes back, and reset writes a default.
 * setAllDefaultValues and printAllValues override DataStore members and walk all six counters in
 * one fixed order.
 */
using System;


public class PlayerStats : DataStore
{
    public PlayerStats()
    {

    }
    //CREDITS=================================================================
    public void setPenny(long numIn)
    {
        // The key string is the only link between setPenny, getPenny and any other reader of the
        // store, so it must be spelled the same way in both methods.
        string n = "PENNIES";
        values[n] = numIn;
    }
    public long getPenny()
    {
        string n = "PENNIES";
        var v = values[n];
        // Convert.ToInt64 accepts any convertible stored value, so a balance kept as an int, a
        // double or a numeric string still comes back as a long; a double is rounded rather than
        // cut.
        long ret = System.Convert.ToInt64(v);
        return ret;
    }
    public void addPenny(long numIn)
    {
        // This is a read-modify-write through getPenny and setPenny, and a negative numIn
        // subtracts; for example, a balance of 100 with addPenny(-25) stores 75. The sum is
        // unchecked, so in C#'s default unchecked context it wraps to a negative number past
        // long.MaxValue.
        long old = getPenny();
        old += numIn;
        setPenny(old);
    }
    public void resetPenny()
    {
        // A fresh or reset player starts with a balance of 100 credits, while the in, out and
        // count totals start at 0.
        setPenny(100);
    }
    public void printPenny()
    {
        long old = getPenny();
    }
    //=================================================================
    //=================================================================
    //=================================================================
    //=================================================================
    //DENOM=================================================================
    public void setDenom(long numIn)
    {
        string n = "LAST_DENOM";
        values[n] = numIn;
    }
    public long getDenom()
    {
        string n = "LAST_DENOM";
        var v = values[n];
        long ret = System.Convert.ToInt64(v);
        return ret;
    }
    public void addDenom(long numIn)
    {
        long old = getDenom();
        old += numIn;
        setDenom(old);
    }
    public void resetDenom()
    {
        // The denomination resets to 1 rather than to the 0 used by the totals.
        setDenom(1);
    }
    public void printDenom()
    {
        long old = getDenom();
    }
    //=================================================================
    public void setPennyIn(long numIn)
    {
        string n = "TOTAL_PENNY_IN";
        values[n] = numIn;
    }
    public long getPennyIn()
    {
        string n = "TOTAL_PENNY_IN";
        var v = values[n];
        long ret = System.Convert.ToInt64(v);
        return ret;
    }
    public void addPennyIn(long numIn)
    {
        long old = getPennyIn();
        old += numIn;
        setPennyIn(old);
    }
    public void resetPennyIn()
    {
        setPennyIn(0);
    }
    public void printPennyIn()
    {
        long old = getPennyIn();
    }
    //=================================================================
    public void setPennyOut(long numIn)
    {
        string n = "TOTAL_PENNY_OUT";
        values[n] = numIn;
    }
    public long getPennyOut()
    {
        string n = "TOTAL_PENNY_OUT";
        var v = values[n];
        long ret = System.Convert.ToInt64(v);
        return ret;
    }
    public void addPennyOut(long numIn)
    {
        long old = getPennyOut();
        old += numIn;
        setPennyOut(old);
    }
    public void resetPennyOut()
    {
        setPennyOut(0);
    }
    public void printPennyOut()
    {
        long old = getPennyOut();
    }
    //=================================================================
    public void setTotalPlayCount(long numIn)
    {
        string n = "TOTAL_PLAY_COUNT";
        values[n] = numIn;
    }
    public long getTotalPlayCount()
    {
        string n = "TOTAL_PLAY_COUNT";
        var v = values[n];
        long ret = System.Convert.ToInt64(v);
        return ret;
    }
    public void addTotalPlayCount(long numIn)
    {
        long old = getTotalPlayCount();
        old += numIn;
        setTotalPlayCount(old);
    }
    public void resetTotalPlayCount()
    {
        setTotalPlayCount(0);
    }
    public void printTotalPlayCount()
    {
        long old = getTotalPlayCount();
    }
    //=================================================================
    public void setTotalCycleCount(long numIn)
    {
        string n = "TOTAL_CYCLE_COUNT";
        values[n] = numIn;
    }
    public long getTotalCycleCount()
    {
        string n = "TOTAL_CYCLE_COUNT";
        var v = values[n];
        long ret = System.Convert.ToInt64(v);
        return ret;
    }
    public void addTotalCycleCount(long numIn)
    {
        long old = getTotalCycleCount();
        old += numIn;
        setTotalCycleCount(old);
    }
    public void resetTotalCycleCount()
    {
        setTotalCycleCount(0);
    }
    public void printTotalCycleCount()
    {
        long old = getTotalCycleCount();
    }
    //=================================================================
    public override void setAllDefaultValues()
    {
        // Each reset writes only its own key, so the order of these calls does not matter. A new
        // counter gets a default only once its reset is added here.
        resetPenny(); //balance of money

        resetDenom();
        resetPennyIn();
        resetPennyOut();
        resetTotalPlayCount();
        resetTotalCycleCount();
    }
    public override void printAllValues()
    {
        // This calls each print method in the same order as setAllDefaultValues. Each one reads
        // its key through the getter, so it relies on the key already holding a value.
        printPenny();

        printDenom();
        printPennyIn();
        printPennyOut();
        printTotalPlayCount();
        printTotalCycleCount();
    }
}
