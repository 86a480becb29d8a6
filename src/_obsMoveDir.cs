// The obstacle's move direction is eMoveType (ObstacleMove.cs).
global using _obsMoveDir = eMoveType;
