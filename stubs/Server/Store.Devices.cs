// Part of the back-end stand-in (see Program.cs): the device and vehicle catalogues from seed.json,
// the service each device activation opens, its vehicle, and the contact requests received.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PelteTix.Server
{
    public class Service
    {
        public long Id;
        public User Owner;
        /// <summary>The device's catalogue entry (Id, Key, IMEI, SIM, the service it comes with).</summary>
        public JObject Device;
        /// <summary>The vehicle as V2/vehicle/active reads it (CarInformation); null until one is chosen.</summary>
        public JObject Car;
        /// <summary>Association-status polls since the vehicle was set: the device sees the car on the first.</summary>
        public int Polls;
    }

    public partial class Store
    {
        public readonly List<Service> Services = new List<Service>();
        /// <summary>The bodies of the contact requests received ({name, email, content}).</summary>
        public readonly List<JObject> ContactRequests = new List<JObject>();
        long _lastServiceId, _lastVehicleId;

        public JObject CatalogueDevice(string id, string key) => (JObject)Seed["devices"].FirstOrDefault(d =>
            (string)d["Id"] == id?.Trim() && string.Equals((string)d["Key"], key?.Trim(), StringComparison.OrdinalIgnoreCase));

        public Service ServiceOf(JObject device)
        {
            lock (this) return Services.FirstOrDefault(s => s.Device == device);
        }

        public Service ServiceById(long id)
        {
            lock (this) return Services.FirstOrDefault(s => s.Id == id);
        }

        /// <summary>
        /// Opens the user's service with the device; what V2/session reports follows it. The service
        /// comes with what the device's catalogue entry says (ServiceType 2: Wi-Fi only;
        /// AssistanceService: eCall; WiFiType 2: a SIM-voucher plan), else car features with Wi-Fi.
        /// </summary>
        public Service Activate(User user, JObject device)
        {
            lock (this)
            {
                var service = new Service { Id = ++_lastServiceId, Owner = user, Device = device };
                Services.Add(service);
                user.IsOwner = true;
                user.Service = new JObject { ["Id"] = service.Id, ["State"] = 0, ["WiFiType"] = device["WiFiType"] ?? 1,
                                             ["AssistanceService"] = device["AssistanceService"] ?? false, ["FirstYearWithStatistics"] = DateTime.UtcNow.Year, ["Sim"] = new JObject { ["Number"] = device["SIM"] } };
                user.Device = new JObject { ["Id"] = device["Id"], ["Serial"] = device["IMEI"], ["State"] = 1, ["ServiceType"] = device["ServiceType"] ?? 0,
                                            ["AssociationAvailable"] = true, ["AssociationState"] = 0,
                                            ["ActivationDate"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
                user.Vehicle = null;
                return service;
            }
        }

        /// <summary>Creates the service's vehicle, or changes the fields sent (the rest stay).</summary>
        public void SetCar(Service service, JObject fields)
        {
            lock (this)
            {
                if (service.Car == null)
                {
                    service.Car = new JObject { ["VehicleId"] = ++_lastVehicleId, ["Mileage"] = 0 };
                    service.Polls = 0;
                    service.Owner.Vehicle = new JObject { ["Id"] = _lastVehicleId, ["Mileage"] = 0 };
                }
                foreach (var p in fields.Properties().Where(p => p.Name != "ServiceId"))
                    service.Car[p.Name] = p.Value;
            }
        }

        /// <summary>
        /// NotAssociated until the service has a vehicle and the device has been asked once; then
        /// what the device reads from the car (its catalogue AssociationStatus, Associated by default).
        /// </summary>
        public int AssociationStatus(Service service)
        {
            lock (this)
            {
                if (service.Car == null || service.Polls++ == 0)
                    return 0;
                var status = (int?)service.Device["AssociationStatus"] ?? 1;
                ((JObject)service.Owner.Device)["AssociationState"] = status;
                return status;
            }
        }
    }
}
