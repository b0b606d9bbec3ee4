/*
 * Declares two contracts: silenceable abilities with a per-ability cooldown check, and flask
 * effects with active, per-frame, passive and switch hooks.
 */
using UnityEngine;
using UnityEngine.Networking;

interface BaseClass
{
    void Q(bool silenced);
    void E(bool silenced);
    void D(bool silenced);
    void SI(bool silenced);
    bool Cooldown(int hability);
}
public interface FlaskInterface
{
    void active(bool active);
    void activeIterative();
    void changeFlask();
    void pasive();
    float TimeDurationActive { get;}
}
