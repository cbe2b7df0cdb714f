global using Pelratix;
global using Pelratix.App.BaseClass.Datas;
global using OptionAvailability = Pelratix.App.BaseClass.Datas.ProjectOptions;
global using GeometryOptions = Pelratix.App.BaseClass.Datas.ProjectOptions;
global using LineSource = Pelratix.App.BaseClass.Datas.ProjectOptions;
global using BoolSource = Pelratix.App.BaseClass.Datas.ProjectOptions;
global using EntrySource = Pelratix.App.BaseClass.Datas.ProjectOptions;
global using GroupFilter = Pelratix.App.BaseClass.Datas.ProjectOptions;
global using TextSource = Pelratix.App.BaseClass.Datas.ProjectOptions;
