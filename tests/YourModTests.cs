/*
 * Checks that the remover found on AUTO SAVER after OnLoad keeps an autosave child until its 0.2 s
 * interval passes, then removes it, and is itself gone after OnUnload.
 */
#:sdk MSTest.Sdk@4.5.3
#:property PublishAot=false
#:project ../src/AutoSaveRemover.csproj
using Microsoft.VisualStudio.TestTools.UnitTesting;
using UnityEngine;

namespace AutoSaveRemover.Tests;

[TestClass]
public class YourModTests
{
    [TestMethod]
    public void RemovesAutosavesAfterTheIntervalUntilUnloaded()
    {
        var saver = new GameObject("AUTO SAVER");
        var mod = new YourMod();
        mod.OnLoad();
        var remover = saver.GetComponent<AutoSaveRemover>();
        remover.Interval = 0.2f;
        remover.Start();
        var autosave = new GameObject("autosave");
        autosave.transform.parent = saver.transform;
        remover.Update();
        Assert.AreSame(autosave, GameObject.Find("autosave"));
        // Sleeping 300 ms outlasts the 0.2 s interval, so this Update should destroy the child.
        Thread.Sleep(300);
        remover.Update();
        Assert.IsNull(GameObject.Find("autosave"));
        mod.OnUnload();
        Assert.IsNull(saver.GetComponent<AutoSaveRemover>());
    }
}
