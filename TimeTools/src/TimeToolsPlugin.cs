/*
 * Describes the Time Tools plugin by its name and three pages, each pairing a Guid, a title and a
 * control type.
 */
using System;
using DevelopersToolbox;

namespace TimeTools
{
    public class TimeToolsPlugin : IPlugin
    {
        public IPage[] Pages
        {
            get { return PAGES; }
        }
        public String Name
        {
            get { return NAME; }
        }
        private const String NAME = "Time Tools";
        /// <summary>
        /// The array is static, so every instance returns the same array from Pages.
        /// </summary>
        private static readonly IPage[] PAGES =
            {
                new Page(new Guid( "18077A3F-B795-4cd8-A009-6A7D6C5FA198" ), "Time Conversion", typeof(TimeConversionControl)), 
                new Page(new Guid( "490778D0-7F08-46d7-B560-EA20604509D2" ), "Alarm Clock"       , typeof(AlarmClockControl)      ),
                new Page(new Guid( "9386A005-C48A-49e9-AC32-C729A5606D35" ), "Stop Watch"        , typeof(StopWatchControl)       )
            };
    }
}
