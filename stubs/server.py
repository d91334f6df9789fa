#!/usr/bin/env python3
# Stand-in for the Bravadex outside services used by JallaDex: the sign-in service
# (api/Login/AccessV2), the web API (api/Login/*, api/OnlineWindows/*,
# api/OnlineConsignment/*) and the report-template download site (WinAppRpt/).
# Test use only. Python 3 standard library; data from data.json beside this file.
# Env: STUB_PORT (default 5280), STUB_TOKEN_MINUTES (default 480),
#      STUB_S3_URL (default http://127.0.0.1:5281, put into the S3TempBucket setting).

import copy
import datetime
import json
import os
import secrets
import sys
import threading
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))
PORT = int(os.environ.get("STUB_PORT", "5280"))
TOKEN_MINUTES = int(os.environ.get("STUB_TOKEN_MINUTES", "480"))
S3_URL = os.environ.get("STUB_S3_URL", "http://127.0.0.1:5281").rstrip("/")

with open(os.path.join(HERE, "data.json"), encoding="utf-8") as f:
    DATA = json.load(f)

LOCK = threading.Lock()
TOKENS = {}   # token -> (user email, end point id, expiry datetime)
QUEUE = []    # QueueVM dicts as posted, with their new Id


def fmt(dt):
    return dt.strftime("%Y-%m-%dT%H:%M:%S") if dt else None


def parse_date(value):
    """Date part of a JSON date such as 2024-05-01T00:00:00+10:00; None when absent."""
    if not value:
        return None
    try:
        text = str(value)
        if text.endswith("Z"):  # a UTC time: take the date on this machine's clock
            return datetime.datetime.fromisoformat(text[:-1] + "+00:00").astimezone().date()
        return datetime.date.fromisoformat(text[:10])
    except ValueError:
        return None


def find_user(email):
    for u in DATA["Users"]:
        if u["Email"].lower() == (email or "").strip().lower():
            return u
    return None


def user_end_points(user):
    return [ep for ep in DATA["EndPoints"] if ep["Id"] in user["EndPointIds"]]


def issue_token(email, end_point_id):
    token = secrets.token_hex(32)
    expires = datetime.datetime.now().replace(microsecond=0) + datetime.timedelta(minutes=TOKEN_MINUTES)
    with LOCK:
        TOKENS[token] = (email, end_point_id, expires)
    return token, expires


# ---- job data ---------------------------------------------------------------

def status_text(status_id):
    for s in DATA["JobStatuses"]:
        if s["Id"] == status_id:
            return s
    return {"Text": "", "Color": ""}


def job_dates(job):
    day = datetime.date.today() + datetime.timedelta(days=job["DayOffset"])
    pu = datetime.datetime.combine(day, datetime.time.fromisoformat(job.get("PickupTime", "09:00:00")))
    de = datetime.datetime.combine(day + datetime.timedelta(days=1),
                                   datetime.time.fromisoformat(job.get("DeliveryTime", "12:00:00")))
    return pu, de


def job_totals(job):
    items = job.get("Items", [])
    qty = sum(i.get("ChargeQty") or 0 for i in items)
    kg = sum(i.get("Kg") or 0 for i in items)
    cubic = sum(i.get("CubicTotal") or 0 for i in items)
    price = sum(i.get("ItemPrice") or 0 for i in items)
    levy = round(price * DATA.get("FuelLevyPercent", 0) / 100.0, 2)
    return {"QtyTotal": qty, "Kgtotal": round(kg, 3), "CubicTotal": round(cubic, 3),
            "ItemTotal": round(price, 2), "FuelLevyTotal": levy, "TotalPrice": round(price + levy, 2)}


def party(prefix, code, with_country=True):
    a = DATA["Addresses"].get(code, {})
    out = {prefix + "Code": code, prefix + "Name": a.get("Name"),
           prefix + "AddressLine1": a.get("AddressLine1"), prefix + "AddressLine2": a.get("AddressLine2"),
           prefix + "TownName": a.get("TownName"), prefix + "Postcode": a.get("Postcode"),
           prefix + "StateCode": a.get("StateCode")}
    if with_country:
        out.update({prefix + "CountryName": a.get("CountryName"), prefix + "ContactName": a.get("ContactName"),
                    prefix + "ContactEmail": a.get("ContactEmail"), prefix + "PhoneNumber": a.get("PhoneNumber"),
                    prefix + "MobileNumber": a.get("MobileNumber")})
    return out


def consignment_row(job):
    pu, de = job_dates(job)
    t = job_totals(job)
    st = status_text(job["JobStatusId"])
    addr = DATA["Addresses"]
    return {
        "Id": job["Id"], "Reference": job["Reference"], "OrderNumber": job.get("OrderNumber"),
        "JobStatusId": job["JobStatusId"], "JobStatus": st["Text"], "JobStatusColor": st.get("Color"),
        "IsPickupJobFinalised": job["JobStatusId"] >= 2, "IsDeliveryJobFinalised": job["JobStatusId"] >= 4,
        "JobTypeId": job["JobTypeId"],
        "CustomerName": addr.get(job["CustomerCode"], {}).get("Name"),
        "PlannedPudate": fmt(pu), "PlannedDeldate": fmt(de),
        "SenderName": addr.get(job["SenderCode"], {}).get("Name"),
        "SenderTownName": addr.get(job["SenderCode"], {}).get("TownName"),
        "ReceiverName": addr.get(job["ReceiverCode"], {}).get("Name"),
        "ReceiverTownName": addr.get(job["ReceiverCode"], {}).get("TownName"),
        "QtyTotal": t["QtyTotal"], "Kgtotal": t["Kgtotal"], "FuelLevyTotal": t["FuelLevyTotal"],
        "TotalPrice": t["TotalPrice"],
        "ConvertToJobId": 0, "ConvertToJobTypeId": 0,
        "SenderLat": None, "SenderLng": None, "ReceiverLat": None, "ReceiverLng": None,
        "CarrierId": job.get("CarrierId", 0), "CarrierName": job.get("CarrierName"),
        "DriverId": job.get("DriverId", 0), "DriverCode": job.get("DriverCode"),
        "IsPodOn": job.get("IsPodOn", False), "FromZoneName": job.get("FromZoneName"),
    }


def search_jobs(s):
    s = s or {}
    start, end = parse_date(s.get("SDate1")), parse_date(s.get("EDate1"))
    rtype, status = s.get("RecordType") or 0, s.get("StatusId") or 0
    ref = (s.get("Reference") or "").strip().lower()
    rows = []
    for job in DATA["Jobs"]:
        day = job_dates(job)[0].date()
        if start and day < start:
            continue
        if end and day > end:
            continue
        if rtype and job["JobTypeId"] != rtype:
            continue
        if status and job["JobStatusId"] != status:
            continue
        if ref and ref not in job["Reference"].lower():
            continue
        rows.append(consignment_row(job))
    return rows


def jobs_by_ids(ids):
    by_id = {j["Id"]: j for j in DATA["Jobs"]}
    return [by_id[i] for i in (ids or []) if i in by_id]


def job_print(job):
    pu, de = job_dates(job)
    out = {"Id": job["Id"], "Reference": job["Reference"], "OrderNumber": job.get("OrderNumber"),
           "JobTypeId": job["JobTypeId"], "SpecialInstructions": job.get("SpecialInstructions"),
           "PlannedPudateTime": fmt(pu), "PlannedDeldateTime": fmt(de),
           "DepotName": job.get("DepotName"), "ServiceTypeName": job.get("ServiceTypeName"),
           "CustomerId": int("".join(c for c in job["CustomerCode"] if c.isdigit()) or 0)}
    out.update(party("Customer", job["CustomerCode"], with_country=False))
    out.update(party("Sender", job["SenderCode"]))
    out.update(party("Receiver", job["ReceiverCode"]))
    out.update(job_totals(job))
    out.update({"Kmtotal": None, "HrTotal": None, "PalletTotal": sum(
        i.get("ChargeQty") or 0 for i in job.get("Items", []) if i.get("ChargeTypeCode") == "PAL"),
        "SkidsTotal": None})
    levy = DATA.get("FuelLevyPercent", 0) / 100.0
    out["JobItems"] = [{
        "Id": job["Id"] * 100 + n, "JobId": job["Id"], "ChargeTypeCode": i.get("ChargeTypeCode"),
        "Description": i.get("Description"), "SendersReference": i.get("SendersReference"),
        "ChargeQty": i.get("ChargeQty"), "Kg": i.get("Kg"), "CubicTotal": i.get("CubicTotal"),
        "Km": None, "Hrs": None, "ItemPrice": i.get("ItemPrice"),
        "ItemFLCalPrice": round((i.get("ItemPrice") or 0) * levy, 2),
    } for n, i in enumerate(job.get("Items", []), start=1)]
    return out


def job_labels(job):
    """One label row per piece: an item with ChargeQty 2 gives two labels."""
    pu, de = job_dates(job)
    head = {"JobId": job["Id"], "JobTypeId": job["JobTypeId"], "Reference": job["Reference"],
            "OrderNumber": job.get("OrderNumber"), "SpecialInstructions": job.get("SpecialInstructions"),
            "PlannedPudateTime": fmt(pu), "PlannedDeldateTime": fmt(de),
            "DepotName": job.get("DepotName"), "ServiceTypeName": job.get("ServiceTypeName")}
    head.update(party("Sender", job["SenderCode"]))
    head.update(party("Receiver", job["ReceiverCode"]))
    rows, seq = [], 0
    for i in job.get("Items", []):
        pieces = max(1, int(i.get("ChargeQty") or 1))
        for _ in range(pieces):
            seq += 1
            row = dict(head)
            row.update({"BarcodeId": job["Id"] * 1000 + seq, "Description": i.get("Description"),
                        "SendersReference": i.get("SendersReference"), "ChargeQty": 1,
                        "Kg": round((i.get("Kg") or 0) / pieces, 3),
                        "CubicTotal": round((i.get("CubicTotal") or 0) / pieces, 3),
                        "Barcode": "%s-%03d" % (job["Reference"], seq)})
            rows.append(row)
    return rows


def windows_menu(email, end_point_id):
    user = find_user(email)
    menus = copy.deepcopy(DATA["Menues"])
    for sec in menus:
        for m in sec.get("AppModules") or []:
            m["AppSectionId"] = sec["Id"]
    settings = copy.deepcopy(DATA["Settings"])
    for s in settings:
        for k in ("Text", "Value"):
            if isinstance(s.get(k), str):
                s[k] = s[k].replace("{s3}", S3_URL)
    return {"Message": "OK", "Menues": menus, "UserRights": user["UserRights"], "Settings": settings,
            "CompanyInfo": DATA["Companies"].get(str(end_point_id))}


# ---- HTTP -------------------------------------------------------------------

class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def log_message(self, fmt_, *args):
        sys.stderr.write("stub %s %s\n" % (self.log_date_time_string(), fmt_ % args))

    def send(self, code, body=None, ctype="application/json; charset=utf-8"):
        if isinstance(body, (bytes, bytearray)):
            raw = bytes(body)
        else:
            raw = b"" if body is None else json.dumps(body).encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(raw)))
        self.end_headers()
        self.wfile.write(raw)

    def body_json(self):
        n = int(self.headers.get("Content-Length") or 0)
        raw = self.rfile.read(n) if n else b""
        return json.loads(raw.decode("utf-8-sig")) if raw.strip() else None

    def session(self):
        """(email, end point id) of a valid bearer token, else None."""
        auth = self.headers.get("Authorization") or ""
        parts = auth.split(None, 1)
        if len(parts) != 2 or parts[0].lower() != "bearer":
            return None
        with LOCK:
            entry = TOKENS.get(parts[1].strip())
            if entry and entry[2] <= datetime.datetime.now():
                del TOKENS[parts[1].strip()]
                entry = None
        return entry[:2] if entry else None

    def path_only(self):
        return urllib.parse.unquote(urllib.parse.urlsplit(self.path).path)

    def do_GET(self):
        path = self.path_only()
        low = path.lower()
        if low.startswith("/winapprpt/"):
            name = os.path.basename(path.rstrip("/"))
            file = os.path.join(HERE, "reports", name)
            if not name or name.startswith(".") or not os.path.isfile(file):
                return self.send(404, {"Message": "No template " + name})
            with open(file, "rb") as f:
                return self.send(200, f.read(), "application/octet-stream")
        if low == "/stub/queue":
            with LOCK:
                return self.send(200, list(QUEUE))
        if not low.startswith("/api/"):
            return self.send(404, {"Message": "Not found"})
        who = self.session()
        if who is None:
            return self.send(401, {"Message": "Authorization has been denied for this request."})
        email, ep = who
        if low == "/api/login/gettokenvalidation":
            return self.send(200, {})
        if low == "/api/login/gettokenrenew":
            token, expires = issue_token(email, ep)
            return self.send(200, {"Token": token, "Expires": fmt(expires), "UserName": find_user(email)["UserName"]})
        if low == "/api/onlinewindows/getwindowsmenus":
            return self.send(200, windows_menu(email, ep))
        if low == "/api/onlinewindows/getjobstatuslist":
            return self.send(200, [{"Id": s["Id"], "Text": s["Text"]} for s in DATA["JobStatuses"]])
        return self.send(404, {"Message": "Not found"})

    def do_POST(self):
        low = self.path_only().lower()
        try:
            body = self.body_json()
        except ValueError:
            return self.send(400, {"Message": "Body is not JSON"})
        if low == "/api/login/accessv2":
            return self.login(body or {})
        if low == "/stub/queue" or not low.startswith("/api/"):
            return self.send(404, {"Message": "Not found"})
        if self.session() is None:
            return self.send(401, {"Message": "Authorization has been denied for this request."})
        if low == "/api/onlinewindows/addqueue":
            item = dict(body or {})
            with LOCK:
                item["Id"] = len(QUEUE) + 1
                QUEUE.append(item)
            return self.send(200, {"TypeStr": "Queue", "Text": "OK", "Id": item["Id"], "Value1": None})
        if low == "/api/onlineconsignment/winappsearchconsignmentlist":
            return self.send(200, search_jobs(body))
        if low == "/api/onlineconsignment/winappjobprint":
            return self.send(200, [job_print(j) for j in jobs_by_ids((body or {}).get("Ids"))])
        if low == "/api/onlineconsignment/winappjoblabelprint":
            rows = []
            for j in jobs_by_ids((body or {}).get("Ids")):
                rows.extend(job_labels(j))
            return self.send(200, rows)
        return self.send(404, {"Message": "Not found"})

    def login(self, body):
        user = find_user(body.get("Email"))
        if user is None or body.get("Password") != user["Password"]:
            return self.send(401, {"Message": "Invalid e-mail or password"})
        eps = user_end_points(user)
        try:
            wanted = int(body.get("EndPointId") or 0)
        except (TypeError, ValueError):
            wanted = -1
        if wanted == 0 and len(eps) > 1:
            return self.send(200, {"Message": "Select an end point", "EndPoints": eps, "AuthorizationToken": None})
        if wanted == 0:
            wanted = eps[0]["Id"]
        if wanted not in [ep["Id"] for ep in eps]:
            return self.send(401, {"Message": "End point not available for this user"})
        token, expires = issue_token(user["Email"], wanted)
        return self.send(200, {"Message": "OK", "EndPoints": eps, "AuthorizationToken": {
            "UserEmail": user["Email"], "UserName": user["UserName"],
            "ApiUri": "http://127.0.0.1:%d/" % PORT, "AccessToken": token, "ExpiresAt": fmt(expires)}})


def main():
    server = ThreadingHTTPServer(("127.0.0.1", PORT), Handler)
    sys.stderr.write("stub server on http://127.0.0.1:%d/ (S3 URL %s)\n" % (PORT, S3_URL))
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
