/*
 * Checks the Timer counters and the plane's component setup against the in-memory PlayerPrefs.
 * Before each test, the constructor zeroes today's date-keyed values, AllDay and coins. Each Fact
 * then calls Timer and asserts the results it expects from a fresh day.
 */
using System;
using AirStrikeKit;
using Selbevo;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One test a job; in one class, so they share the static prefs one at a time.
    /// </summary>
    public class ScriptsTests
    {
        /// <summary>
        /// Exposes the inherited flight field so the test can read it.
        /// </summary>
        private class Plane : FlightOnDead
        {
            public FlightSystem Flight { get { return flight; } }
        }

        /// <summary>
        /// xUnit creates a new instance for each Fact, so this reset runs before every test.
        /// </summary>
        public ScriptsTests()
        {
            // The local long date is the key prefix for the per-day values below.
            string today = DateTime.Now.ToLongDateString();
            PlayerPrefs.SetString("AllDay", "");
            PlayerPrefs.SetInt(today, 0);
            PlayerPrefs.SetInt(today + "ReLife", 0);
            PlayerPrefs.SetInt(today + "AllDay", 0);
            PlayerPrefs.SetInt("coins", 0);
        }

        [Fact]
        public void LoginPassesSixTimesADayUntilReset()
        {
            // The test expects six passes, then a false on the seventh call, with TodayCount at 6.
            for (int i = 0; i < 6; i++)
            {
                Assert.True(Timer.LoginEvryDayCounter);
            }
            Assert.False(Timer.LoginEvryDayCounter);
            Assert.Equal(6, Timer.TodayCount);
            // After ResetToday(5), the test expects exactly one more pass; after ResetAll(0), it
            // expects a count of 0 and a pass again.
            Timer.ResetToday(5);
            Assert.True(Timer.LoginEvryDayCounter);
            Assert.False(Timer.LoginEvryDayCounter);
            Timer.ResetAll(0);
            Assert.Equal(0, Timer.TodayCount);
            Assert.True(Timer.LoginEvryDayCounter);
        }

        [Fact]
        public void ReviveOnceADay()
        {
            Assert.True(Timer.EvryDayReLifeCounter);
            Assert.False(Timer.EvryDayReLifeCounter);
        }

        [Fact]
        public void CountRecordsOnlyForIdOne()
        {
            // Id 2 passes repeatedly, while id 1 passes once; after that, both ids fail.
            Assert.True(Timer.Count(2));
            Assert.True(Timer.Count(2));
            Assert.True(Timer.Count(1));
            Assert.False(Timer.Count(1));
            Assert.False(Timer.Count(2));
        }

        [Fact]
        public void NewDayOnFirstCheckOnly()
        {
            Assert.True(Timer.isNewDay());
            Assert.False(Timer.isNewDay());
            // Clearing AllDay and logging in again must not make isNewDay return true.
            PlayerPrefs.SetString("AllDay", "");
            Assert.True(Timer.LoginEvryDayCounter);
            Assert.False(Timer.isNewDay());
        }

        [Fact]
        public void CustomCountersAddUp()
        {
            // An unknown key reads 0, and setCount adds to the stored value: 3 then 4 gives 7.
            Assert.Equal(0, Timer.getCount("unknown"));
            Timer.setCount("coins", 3);
            Timer.setCount("coins", 4);
            Assert.Equal(7, Timer.getCount("coins"));
        }

        [Fact]
        public void PlaneFindsItsFlightSystem()
        {
            var plane = new GameObject("Plane").AddComponent<Plane>();
            Assert.NotNull(plane.Flight);
            // Same requires flight to be the FlightSystem the object holds, not a second instance.
            Assert.Same(plane.gameObject.GetComponent<FlightSystem>(), plane.Flight);
        }
    }
}
