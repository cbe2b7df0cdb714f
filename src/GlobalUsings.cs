global using Pelratix;
