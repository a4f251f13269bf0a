global using static global::VarAC.VarAC;
global using varac = global::VarAC.VarAC;
