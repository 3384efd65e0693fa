/*
 * Checks that SetData keeps the very lists it is given and moves LastUpdate.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Obsalin.Tests
{
    public class AppSessionTests
    {
        [Fact]
        public void SetDataKeepsTheListsAndMovesLastUpdate()
        {
            // Starting at MinValue makes any move visible.
            var session = new AppSession("c", "n", new AppSettings()) { LastUpdate = DateTime.MinValue };
            var results = new List<Lead> { new Lead() };
            var logs = new List<Log>();
            var before = DateTime.UtcNow;
            session.SetData(results, logs);
            Assert.Same(results, session.Results);
            Assert.Same(logs, session.Logs);
            // Bounded by UtcNow read before and after the call.
            Assert.InRange(session.LastUpdate, before, DateTime.UtcNow);
        }
    }
}
