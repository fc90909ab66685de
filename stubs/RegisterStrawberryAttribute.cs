// Stand-in for Everest's strawberry registration.
using System;

namespace Celeste.Mod.Entities;

public class RegisterStrawberryAttribute : Attribute {
    public RegisterStrawberryAttribute(bool tracked, bool blocksCollection) { }
}
