using System;
using BrimerelFisher.Xcalibur.AppLibrary;

// Does the launcher's part: loads the shipped catalogue, updates the store against the installed
// app names given as arguments, then prints the menu list and the store list.
var store = new AppStoreObject();
store.Load();

var installed = new AppLibInfos();
foreach (var name in args)
{
    installed.AppLibInfoList.Add(new AppLibInfo { Name = name, DisplayName = name });
}

store.Update(installed);

Console.WriteLine("Menu:");
foreach (var app in store.AppStoreInfos.AppLibMenuList)
{
    var pathInfo = new PathInfo { StoreApplicationPath = app.ApplicationPath, Market = app.Market };
    var path = new PathProvider(pathInfo, app.Name, app.ProductVersion, null).ValidatedApplicationPath;
    Console.WriteLine($"  {app.Tag} {app.DisplayName}: {(string.IsNullOrEmpty(path) ? "not installed" : path)}");
}

Console.WriteLine("Store:");
foreach (var app in store.AppStoreBaseInfos)
{
    Console.WriteLine($"  {app.Name}");
}
