#!/usr/bin/env python3
"""Stands in for the central HTTP API that 002_GarviDex (the store bridge) forwards to.

A small HTTP server on 127.0.0.1 that keeps the central server's data in a JSON file and does the
work behind the endpoints 002 calls: auth/login and auth/prolong (sessions), the controller/method
endpoints the hub forwards for the tills (Item, DocOrderDelivery, OrderDeliveryOperation, RetailCard,
RetailCustomer, DeliveryCourier, PaymentSystems, PromoBonus, ExternalPromo), the bonus queue retry
(createEnrollment, performEnrollment) and the sync downloads and uploads. Written from 002's request
and response models (002_GarviDex/src/Models, Persistents); every answer is the envelope ApiConnect reads:
{"ok": true, "result": ...} or {"ok": false, "result": {"error": code, "description": text}}.

    python3 central_api.py <port> [data.json]

The data file is created from seed.json (beside this script) when it does not exist, and is written
back after every change. Point 002's connection settings' API base URL at http://127.0.0.1:<port>/.
"""
import base64
import json
import os
import shutil
import sys
import threading
import time
import uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

SESSION_SECONDS = 600
ORDER_FINISHED, ORDER_RETURN = 26, 28                        # DocOrderDelivery_StatusEnum
PAY_CREATED, PAY_PAID, PAY_CANCELED = 1, 3, 5                # PaymentSystem_Status
lock = threading.Lock()
data = {}
data_path = ""


class ApiError(Exception):
    def __init__(self, code, description, http=200):
        super().__init__(description)
        self.code, self.description, self.http = code, description, http


def now():
    return int(time.time())


def save():
    tmp = data_path + ".tmp"
    with open(tmp, "w", encoding="utf-8") as f:
        json.dump(data, f, ensure_ascii=False, indent=1)
    os.replace(tmp, data_path)


def next_id(rows):
    return max([r.get("id", 0) for r in rows if isinstance(r.get("id"), int)] + [0]) + 1


def field(row, name):
    """row[name], or the id of the object the row embeds under that name (group_id -> group.id)."""
    if name in row:
        return row[name]
    base = name[:-3] if name.endswith("_id") else name
    if isinstance(row.get(base), dict):
        return row[base].get("id")
    return None


def query(rows, req, text_fields=()):
    """The filters the Get models carry: id lists (ids, group_ids ...), last_update, search, limit/offset."""
    req = req or {}
    out = []
    for row in rows:
        keep = True
        for key, value in req.items():
            if key.endswith("ids") and value:
                name = "id" if key == "ids" else key[:-1]
                keep = field(row, name) in value
            elif key == "last_update" and value:
                keep = row.get("last_update", row.get("updated_at", 0)) > value
            elif key == "search" and value:
                keep = any(value.lower() in str(field(row, f) or "").lower() for f in text_fields)
            elif key in ("cash_server_id", "document_id", "customer_id", "card_id", "main_phone", "code") and value \
                    and field(row, key) is not None:
                keep = field(row, key) == value
            if not keep:
                break
        if keep:
            out.append(row)
    return out


def page(rows, req):
    offset, limit = (req or {}).get("offset", 0) or 0, (req or {}).get("limit", 0) or 0
    return rows[offset:offset + limit] if limit > 0 else rows[offset:]


def find(rows, id_, what):
    for row in rows:
        if row.get("id") == id_:
            return row
    raise ApiError(4002, "%s %s not found" % (what, id_))


def updated(row):
    row["last_update"] = now()
    return {"row_affected": 1}


# --- auth ---------------------------------------------------------------------------------------

def login(req, headers):
    auth = headers.get("Authorization", "")
    try:
        user, password = base64.b64decode(auth.split(" ", 1)[1]).decode("utf-8").split(":", 1)
    except Exception:
        raise ApiError(1000, "no Basic authorization")
    for u in data["users"]:
        if u["user_name"] == user and u["password"] == password \
                and headers.get("AuthorizationName") in (u["api_login"], None) \
                and (not u.get("token") or headers.get("Token") == u["token"]):
            sid = uuid.uuid4().hex
            data["sessions"][sid] = {"user": user, "api_login": u["api_login"], "device": (req or {}).get("device_name"),
                                     "expires": now() + SESSION_SECONDS}
            return {"session_id": sid}
    raise ApiError(1000, "wrong user, password, login or token")


def prolong(req, headers):
    data["sessions"][headers["Session"]]["expires"] = now() + SESSION_SECONDS
    return True


# --- controllers the hub forwards ---------------------------------------------------------------

def item_quantity(req, headers):
    return [{k: q[k] for k in ("common", "allowed", "booked", "stock_name", "firm_name")}
            for q in data["item_quantity"] if q["item_id"] == req.get("item_id")]


def with_customer(row):
    row = dict(row)
    if row.get("customer_id"):
        row["customer"] = next((c for c in data["retail_customer"] if c["id"] == row["customer_id"]), None)
    return row


def order_get(req, headers):
    rows = [o for o in data["doc_order_delivery"] if not o.get("deleted_mark")]
    if req.get("start_date"):
        rows = [o for o in rows if o["date"] >= req["start_date"]]
    if req.get("end_date"):
        rows = [o for o in rows if o["date"] <= req["end_date"]]
    rows = query(rows, req)
    for order in reversed(req.get("orders") or []):   # columns: 1 date, 2 code, 3 stock, 4 till, 5 customer, 6 card, 9 from
        key = {1: "date", 2: "code", 3: "stock_id", 4: "operating_cash_id", 5: "customer_id", 6: "card_id", 9: "from_id"}.get(order.get("column"))
        if key:
            rows = sorted(rows, key=lambda o: o.get(key) or 0, reverse=order.get("direction") == 2)
    return [with_customer(o) for o in page(rows, req)]


def order_set(name, source=None):
    def act(req, headers):
        order = find(data["doc_order_delivery"], req["id"], "order")
        if order.get("blocked"):
            raise ApiError(4006, "order %s is blocked" % order["id"])
        value = req.get(source or name)
        if name == "card_id":
            card = find(data["retail_card"], value, "card")
            order["card_barcode_value"] = card.get("barcode_value")
        if name == "courier":
            value = find(data["delivery_courier"], value, "courier")
        order[name] = value
        return updated(order)
    return act


def operation_get(req, headers):
    return query(data["order_delivery_operation"], req)


def put_line(order_id, line):
    ops = data["order_delivery_operation"]
    if line.get("id"):
        op = find(ops, line["id"], "operation")
        if line.get("deleted"):
            ops.remove(op)
            return
    else:
        if line.get("deleted"):
            return
        item = next((i for i in data["items"] if i["id"] == line["item_id"]), {"id": line["item_id"]})
        op = {"id": next_id(ops), "document_id": order_id, "item": item, "quantity_const": line["quantity"], "vat_value": 0}
        ops.append(op)
    op.update(quantity=line["quantity"], price=line["price"], last_update=now())


def order_total(order):
    order["amount"] = sum(o["quantity"] * o["price"] for o in data["order_delivery_operation"] if o["document_id"] == order["id"])


def operation_send(req, headers):
    order = find(data["doc_order_delivery"], req["document_id"], "order")
    put_line(order["id"], req)
    order_total(order)
    return updated(order)


def operation_finish(req, headers):
    order = find(data["doc_order_delivery"], req["document_id"], "order")
    for line in req.get("data") or []:
        put_line(order["id"], line)
    order_total(order)
    order["status_id"] = ORDER_FINISHED
    return updated(order)


def operation_send_to_return(req, headers):
    order = find(data["doc_order_delivery"], req["document_id"], "order")
    op = find(data["order_delivery_operation"], req["id"], "operation")
    if req["quantity"] > op["quantity"]:
        raise ApiError(6002, "return quantity %s above %s" % (req["quantity"], op["quantity"]))
    op["quantity"] -= req["quantity"]
    op["last_update"] = now()
    order_total(order)
    order["status_id"] = ORDER_RETURN
    return updated(order)


def card_get(req, headers):
    rows = [dict(c, customer=next((p for p in data["retail_customer"] if p["id"] == c.get("customer_id")), None))
            for c in data["retail_card"]]
    return page(query(rows, req, ("barcode_value",)), req)


def card_add_with_customer(req, headers):
    customers, cards = data["retail_customer"], data["retail_card"]
    if req.get("barcode_value") and any(c["barcode_value"] == req["barcode_value"] for c in cards):
        raise ApiError(2004, "card %s exists" % req["barcode_value"])
    customer_id = req.get("customer_id") or 0
    if customer_id:
        find(customers, customer_id, "customer")
    else:
        customer_id = next_id(customers)
        names = [req.get(k) for k in ("last_name", "first_name", "middle_name") if req.get(k)]
        customers.append({"id": customer_id, "first_name": req.get("first_name"), "last_name": req.get("last_name"),
                          "middle_name": req.get("middle_name"), "full_name": " ".join(names), "main_phone": req.get("main_phone"),
                          "sex": {"none": 1, "male": 2, "female": 3}.get(req.get("sex"), 1), "date_of_birth": req.get("date_of_birth"),
                          "deleted_mark": False, "last_update": now()})
    card_id = next_id(cards)
    card = {"id": card_id, "customer_id": customer_id, "barcode_value": req.get("barcode_value") or "99%010d" % card_id,
            "barcode_type": {"id": req.get("barcode_type_id", 1)}, "promo": data["default_promo"], "bonus_amount": 0,
            "date": now(), "unlimited": req.get("unlimited", True), "expiry_date": req.get("expiry_date"),
            "enabled": req.get("enabled", True), "last_update": now()}
    cards.append(card)
    return dict(card, customer=find(customers, customer_id, "customer"))


def customer_get(req, headers):
    rows = [c for c in data["retail_customer"] if not c.get("deleted_mark")]
    if req.get("gender"):
        rows = [c for c in rows if c.get("sex") == req["gender"]]
    return page(query(rows, {k: v for k, v in req.items() if k != "gender"}, ("full_name", "main_phone", "phones")), req)


def customer_favorites(req, headers):
    items = {}
    for line in data["sales"]:
        if line["customer_id"] == req.get("customer_id"):
            acc = items.setdefault(line["item"]["id"], {"item": line["item"], "quantity": 0, "amount": 0, "amount2": 0})
            acc["quantity"] += line["quantity"]
            acc["amount"] += line["amount"]
            acc["amount2"] += line["amount"] if line.get("operating_cash_id") == req.get("operating_cash_id") else 0
    return sorted(items.values(), key=lambda i: -i["quantity"])


def courier_get(req, headers):
    rows = query(data["delivery_courier"], req, ("name", "description"))
    for order in reversed(req.get("sort_orders") or []):
        key = {1: "id", 2: "name", 3: "description", 4: "last_update"}.get(order.get("column"))
        if key:
            rows = sorted(rows, key=lambda c: c.get(key) or "", reverse=order.get("direction") == 2)
    return page(rows, req)


def payment(req):
    return find(data["payment_system"], req.get("id"), "payment")


def payment_add(req, headers):
    if req.get("amount", 0) <= 0:
        raise ApiError(6002, "amount %s" % req.get("amount"))
    pay = dict(req, id=uuid.uuid4().hex, status=PAY_CREATED, system_status=0, created=now())
    data["payment_system"].append(pay)
    return {k: pay[k] for k in ("id", "status", "system_status")}


def payment_status(req, headers):
    pay = payment(req)
    return {k: pay[k] for k in ("id", "status", "system_status")}


def payment_cancel(req, headers):
    pay = payment(req)
    if pay["status"] == PAY_CANCELED:
        raise ApiError(2010, "payment %s already canceled" % pay["id"])
    pay["status"] = PAY_CANCELED
    return {k: pay[k] for k in ("id", "status", "system_status")}


def payment_paid(req, headers):
    """The payer paid (the payment system's callback); not called by 002."""
    pay = payment(req)
    pay["status"] = PAY_PAID
    return True


def bonus_balance(card_id, promo_id):
    card = find(data["retail_card"], card_id, "card")
    return card.get("bonus_amount", 0) + sum(
        (o["amount"] if o["kind"] == "enrollment" else -o["amount"]) * (-1 if o["is_return"] else 1)
        for o in data["bonus_operations"]
        if o["card_id"] == card_id and o["promo_id"] == promo_id and o["status"] == "performed")


def bonus_get_balance(req, headers):
    return {"value": bonus_balance(req["card_id"], req["promo_id"])}


def bonus_create(kind, amount_key):
    def act(req, headers):
        amount = req.get(amount_key, 0)
        if kind == "payment" and not req.get("is_return") and amount > bonus_balance(req["card_id"], req["promo_id"]):
            raise ApiError(6002, "bonus %s above the balance" % amount)
        op = {"uuid": str(uuid.uuid4()), "kind": kind, "card_id": req["card_id"], "promo_id": req["promo_id"],
              "document_uuid": req.get("document_uuid"), "is_return": bool(req.get("is_return")), "amount": amount,
              "status": "created", "date": now()}
        data["bonus_operations"].append(op)
        return {"new_uuid": op["uuid"]}
    return act


def bonus_set(status, from_status):
    def act(req, headers):
        op = next((o for o in data["bonus_operations"] if o["uuid"] == req.get("uuid")), None)
        if op is None:
            raise ApiError(4002, "operation %s not found" % req.get("uuid"))
        if op["status"] not in from_status:
            raise ApiError(4006, "operation %s is %s" % (op["uuid"], op["status"]))
        op["status"] = status
        return {"row_affected": 1}
    return act


def external_work(req, headers):
    """One address for the three external promo calls; the body tells which (see ExternalPromoPersistent)."""
    customers, ops = data["external_promo"]["customers"], data["external_promo"]["operations"]
    if "opr_id" in req:                                       # OperationCancel
        op = next((o for o in ops if o["id"] == req["opr_id"] and o["stock_id"] == req.get("stock_id")), None)
        if op is None or op["canceled"]:
            raise ApiError(4002, "operation %s not found" % req["opr_id"])
        op["canceled"] = True
        customer = next(c for c in customers if c["id"] == op["customer_id"])
        customer["balance"] += op["points"]
        return {k: op[k] for k in ("id", "total", "cash", "skip", "points")}
    customer = next((c for c in customers if (req.get("code") and c["code"] == req["code"])
                     or (req.get("phone") and c["phone"] == req["phone"])), None)
    if customer is None:
        raise ApiError(4002, "customer not found")
    if "receipt_id" in req:                                   # OperationCreate
        if req.get("points", 0) > customer["balance"]:
            raise ApiError(6002, "points %s above the balance" % req["points"])
        customer["balance"] -= req.get("points", 0)
        op = {"id": uuid.uuid4().hex, "customer_id": customer["id"], "stock_id": req.get("stock_id"),
              "receipt_id": req["receipt_id"], "total": req.get("total", 0), "cash": req.get("cash", 0),
              "skip": req.get("skip", 0), "points": req.get("points", 0), "canceled": False}
        ops.append(op)
        return {k: op[k] for k in ("id", "total", "cash", "skip", "points")}
    amount = req.get("amount", 0)                             # CustomerFind
    return {"id": customer["id"], "name": customer["name"], "discount_percent": customer["discount_percent"],
            "discount_amount": round(amount * customer["discount_percent"] / 100, 2), "balance": customer["balance"],
            "max_points": min(customer["balance"], amount)}


# --- sync ----------------------------------------------------------------------------------------

def sync_download(path):
    def act(req, headers):
        return page(query(data["sync"][path], req), req)
    return act


def sync_paged(path):
    """PagingAction: the page, the offset of the next one (0 at the end) and the total."""
    def act(req, headers):
        rows = query(data["sync"][path], req)
        chunk = page(rows, req)
        end = (req.get("offset") or 0) + len(chunk)
        return chunk, {"next_offset": end if end < len(rows) else 0, "total": len(rows)}
    return act


def sync_upload(path):
    def act(req, headers):
        rows = data["uploads"].setdefault(path, [])
        rows.append({"id": len(rows) + 1, "received": now(), "document": req})
        return {"new_id": len(rows)}
    return act


def sync_period(req, headers):
    state = data["sync_state"].setdefault(str(req.get("id")), {"start_date": 0})
    return {"start_date": state["start_date"]}


def sync_period_end(req, headers):
    state = data["sync_state"].setdefault(str(req.get("id")), {"start_date": 0})
    end = now()
    result = {"start_date": state["start_date"], "end_date": end}
    state["start_date"] = end
    return result


def firm_settings_last(req, headers):
    return max([r.get("last_update", 0) for r in data["sync"].get("firm_settings/get_firm_settings_for_cashserv", [])] + [0])


ROUTES = {
    "/auth/login": login, "/auth/prolong": prolong,
    "/Item/ItemQuantity": item_quantity,
    "/DocOrderDelivery/Get": order_get,
    "/DocOrderDelivery/SetOperatingCash": order_set("operating_cash_id"),
    "/DocOrderDelivery/SetStatus": order_set("status_id", "status"),
    "/DocOrderDelivery/SetRetailCard": order_set("card_id"),
    "/DocOrderDelivery/SetCourier": order_set("courier", "courier_id"),
    "/OrderDeliveryOperation/Get": operation_get,
    "/OrderDeliveryOperation/Send": operation_send,
    "/OrderDeliveryOperation/Finish": operation_finish,
    "/OrderDeliveryOperation/SendToReturn": operation_send_to_return,
    "/RetailCard/Get": card_get, "/RetailCard/AddWithCustomer": card_add_with_customer,
    "/RetailCustomer/Get": customer_get, "/RetailCustomer/GetFavoritePurchases": customer_favorites,
    "/DeliveryCourier/Get": courier_get,
    "/PaymentSystems/Add": payment_add, "/PaymentSystems/GetStatus": payment_status,
    "/PaymentSystems/Cancel": payment_cancel, "/PaymentSystems/Paid": payment_paid,
    "/PromoBonus/getBalance": bonus_get_balance,
    "/PromoBonus/createPayment": bonus_create("payment", "value"),
    "/PromoBonus/performPayment": bonus_set("performed", ("created",)),
    "/PromoBonus/createEnrollment": bonus_create("enrollment", "amount"),
    "/PromoBonus/performEnrollment": bonus_set("performed", ("created",)),
    "/PromoBonus/cancelPayment": bonus_set("canceled", ("created", "performed")),
    "/createEnrollment": bonus_create("enrollment", "amount"),          # the bonus queue retry (PromoProcessPersistent)
    "/performEnrollment": bonus_set("performed", ("created",)),
    "/ExternalPromo/ExternalWork": external_work,
    "/sync/start_sync_datetime": sync_period, "/shift_sinchro_time_get": sync_period_end,
    "/firm_settings/get_last_from_update_date": firm_settings_last,
}
PAGED = ("app/api/sync/item", "sync/item_image", "sync/translation")
UPLOADS = ("push_documents", "push_documents_payment", "doc_cash_session_sync_insert",
           "doc_retail_payment_sync_insert", "retail_operation_sync")


def route(path):
    if path in ROUTES:
        return ROUTES[path]
    key = path.strip("/")
    if key in UPLOADS:
        return sync_upload(key)
    if key in data["sync"]:
        return sync_paged(key) if key in PAGED else sync_download(key)
    return None


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.read_body()
        action = route(self.path.split("?")[0])
        if action is None:
            return self.answer(404, None)
        with lock:
            sid = self.headers.get("Session")
            if action is not login and (sid not in data["sessions"] or data["sessions"][sid]["expires"] < now()):
                data["sessions"].pop(sid, None)
                return self.answer(401, None)
            try:
                result = action(json.loads(body) if body.strip() else None, self.headers)
                extra = {}
                if isinstance(result, tuple):
                    result, extra = result
                save()
                self.answer(200, dict({"ok": True, "result": result}, **extra))
            except ApiError as e:
                self.answer(e.http, {"ok": False, "result": {"error": e.code, "description": e.description}})
            except (KeyError, TypeError, ValueError, AttributeError) as e:
                self.answer(200, {"ok": False, "result": {"error": 1004, "description": "bad request: %r" % e}})

    def read_body(self):
        """002's HttpClient posts JSON with chunked transfer encoding (no Content-Length)."""
        if "chunked" not in (self.headers.get("Transfer-Encoding") or "").lower():
            return self.rfile.read(int(self.headers.get("Content-Length") or 0))
        body = b""
        while True:
            size = int(self.rfile.readline().split(b";")[0].strip() or b"0", 16)
            chunk = self.rfile.read(size + 2)[:size]
            if size == 0:
                return body
            body += chunk

    def answer(self, status, envelope):
        payload = json.dumps(envelope, ensure_ascii=False).encode("utf-8") if envelope is not None else b""
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(payload)))
        self.end_headers()
        self.wfile.write(payload)


def main():
    global data, data_path
    if len(sys.argv) < 2:
        sys.exit("usage: central_api.py <port> [data.json]")
    here = os.path.dirname(os.path.abspath(__file__))
    data_path = os.path.abspath(sys.argv[2] if len(sys.argv) > 2 else os.path.join(here, "data.json"))
    if not os.path.exists(data_path):
        shutil.copyfile(os.path.join(here, "seed.json"), data_path)
    with open(data_path, encoding="utf-8") as f:
        data = json.load(f)
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    print("central API stand-in on http://127.0.0.1:%s/, data in %s" % (sys.argv[1], data_path), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
