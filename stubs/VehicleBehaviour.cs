// Stand-in for the vehicle-physics package, which can't be had here: only the namespace that
// VehicleMenu imports.
namespace VehicleBehaviour
{
}
