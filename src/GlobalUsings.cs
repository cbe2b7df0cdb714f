global using Pelratix;
global using Pelratix.App.BaseClass.Datas;
global using OptionAvailability = Pelratix.App.BaseClass.Datas.FieldVisibility2;
global using GeometryOptions = Pelratix.App.BaseClass.Datas.FieldVisibility2;
global using LineSource = Pelratix.App.BaseClass.Datas.FieldVisibility2;
global using BoolSource = Pelratix.App.BaseClass.Datas.FieldVisibility2;
global using EntrySource = Pelratix.App.BaseClass.Datas.FieldVisibility2;
global using GroupFilter = Pelratix.App.BaseClass.Datas.FieldVisibility2;
global using TextSource = Pelratix.App.BaseClass.Datas.FieldVisibility2;
