/*
 * Simulates six seconds of play: each second a new autosave is parented under the AUTO SAVER
 * object, the remover updates, and the remaining children are counted.
 */
#:project ../src/AutoSaveRemover.csproj
using UnityEngine;

var saver = new GameObject("AUTO SAVER");
new AutoSaveRemover.YourMod().OnLoad();
var remover = saver.GetComponent<AutoSaveRemover.AutoSaveRemover>();
remover.Start();
for (int second = 1; second <= 6; second++)
{
    Thread.Sleep(1000);
    new GameObject("autosave").transform.parent = saver.transform;
    remover.Update();
    Console.WriteLine($"{second} s: {saver.transform.Cast<object>().Count()} autosaves");
}
