/*
 * Actor data with source town, entry position, hotel, and EntryActors and LeaveActors lists that
 * start empty.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using UnityEngine;

public class VisitorBusVo:ActorVo
{
    public int FormTown;
    public Vector2Int EntryIsoPosition; // 进场坐标
    public long Hotel;
    public List<long> EntryActors = new List<long>();
    public List<long> LeaveActors = new List<long>();
}
