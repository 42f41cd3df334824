/*
 * Checks that a BasicListenerUtils listener hears every assignment of Basic as its old and new
 * value, and that the listener can be removed only once.
 */
using System;
using System.Collections.Generic;
using GalneDor;
using Xunit;

public class BasicListenerUtilsTests
{
    [Fact]
    public void ListenersHearOldThenNewValueAndRemoveOnlyWhatWasAdded()
    {
        var heard = new List<string>();
        var value = new BasicListenerUtils<int>(1);
        Action<int, int> listener = (old, now) => heard.Add(old + ">" + now);
        value.AddAction(listener);
        value.Basic = 2;
        // Assigning the value it already holds still notifies, so the listener records "2>2".
        value.Basic = 2;
        Assert.Equal(new[] { "1>2", "2>2" }, heard);
        Assert.True(value.RemoveAction(listener));
        Assert.False(value.RemoveAction(listener));
        value.Basic = 3;
        Assert.Equal(2, heard.Count);
    }
}
