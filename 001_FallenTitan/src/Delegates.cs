/*
 * Declares the delegate types used as callback signatures for graphs, paths, scans, received
 * client packets, touch lists, record state changes and parameterless notifications.
 */
using System.Collections.Generic;

public delegate void OnGraphDelegate(Pathfinding.NavGraph graph);

public delegate void OnPathDelegate(Pathfinding.Path p);

public delegate void OnRecvMessageDelegate(FallenTitan.FTGameClient client, ZalveFen.GTNetPacket packet);

public delegate void OnScanDelegate(AstarPath script);

internal delegate void OnTouchEvent(List<TouchFinger> touchs);

public delegate void OnVoidDelegate();

public delegate void RecordState(int recordId, RecordClick_Listen.RecordState id);
