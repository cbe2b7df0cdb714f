global using Pelratix;
global using Pelratix.App.BaseClass.Datas;
